using System.Collections.Generic;

namespace PelvoNor.Models
{
    /// <summary>
    /// Result of GetApplications_Info: the user's applications and the store's own entry
    /// </summary>
    public class ApplicationData
    {
        public List<AppInfo> GetApplications_InfoResult { get; set; }
    }
}
