namespace PelvoNor.Models
{
    /// <summary>
    /// Credentials sent to Authenticate
    /// </summary>
    public class AuthentiateRequestModel
    {
        public string UserID { get; set; }
        public string Password { get; set; }
        public string Region { get; set; }
    }

    /// <summary>
    /// Answer of Authenticate: UserStatus "0" ok, "1" inactive, "5"/"6" invalid credentials
    /// </summary>
    public class AuthentiateResponseModel
    {
        public string UserStatus { get; set; }
        public string UserID { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
    }
}
