namespace PelvoNor.Models
{
    /// <summary>
    /// Result of SaveDeviceInfo: "0" ok, "400" service error, "7" user limit, "8" expired
    /// </summary>
    public class LicenseInfo
    {
        public string license_VerificationResult { get; set; }
    }
}
