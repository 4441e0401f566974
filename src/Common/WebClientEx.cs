using System;
using System.Net;

namespace PelvoNor.Common
{
    /// <summary>
    /// A WebClient that downloads one url to one file asynchronously
    /// </summary>
    public class WebClientEx : WebClient
    {
        private string strURL;
        private string strFile;

        public WebClientEx(string url, string file)
        {
            strURL = url;
            strFile = file;
        }

        /// <summary>
        /// Starts the download; progress and completion come through WebClient's own events
        /// </summary>
        public void DownloadFile()
        {
            DownloadFileAsync(new Uri(strURL), strFile);
        }
    }
}
