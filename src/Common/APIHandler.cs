using System.Configuration;
using System.Net;
using System.Text;

namespace PelvoNor.Common
{
    /// <summary>
    /// Sends the requests to the store's REST service at APIURL; errors throw to the caller
    /// </summary>
    public class APIHandler
    {
        private string strAPIURL = ConfigurationManager.AppSettings.Get("APIURL");

        #region GetRequest
        /// <summary>
        /// GET of APIURL/methodName followed by apiUrl (e.g. "/{user}/{tenant}"); returns the body
        /// </summary>
        /// <param name="apiUrl"></param>
        /// <param name="methodName"></param>
        /// <returns></returns>
        public string GetRequest(string apiUrl, string methodName)
        {
            using (WebClient client = new WebClient())
            {
                client.Encoding = Encoding.UTF8;
                return client.DownloadString(strAPIURL + "/" + methodName + apiUrl);
            }
        }
        #endregion GetRequest

        #region PostRequest
        /// <summary>
        /// POST of a JSON body to APIURL/methodName; returns the body of the answer
        /// </summary>
        /// <param name="methodName"></param>
        /// <param name="body"></param>
        /// <returns></returns>
        public string PostRequest(string methodName, string body)
        {
            using (WebClient client = new WebClient())
            {
                client.Encoding = Encoding.UTF8;
                client.Headers[HttpRequestHeader.ContentType] = "application/json";
                return client.UploadString(strAPIURL + "/" + methodName, body);
            }
        }
        #endregion PostRequest
    }
}
