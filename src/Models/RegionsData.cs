using System.Collections.Generic;

namespace PelvoNor.Models
{
    /// <summary>
    /// Result of GetRegion_Info
    /// </summary>
    public class RegionsData
    {
        public List<RegionInfo> GetRegion_InfoResult { get; set; }
    }

    /// <summary>
    /// A region; the first one's RegionURL tells whether MFA is enforced
    /// </summary>
    public class RegionInfo
    {
        public string RegionID { get; set; }
        public string RegionName { get; set; }
        public string RegionURL { get; set; }
    }
}
