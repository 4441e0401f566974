using System.Collections.Generic;

namespace PelvoNor.Models
{
    /// <summary>
    /// Result of GetSelfUpdate_WindowsVersion: the store's own entry
    /// </summary>
    public class PelvoNorUpdate
    {
        public List<AppInfo> GetSelfUpdate_WindowsVersionResult { get; set; }
    }
}
