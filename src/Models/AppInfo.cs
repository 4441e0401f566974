namespace PelvoNor.Models
{
    /// <summary>
    /// An application of the store, with its installed version read from this machine
    /// </summary>
    public class AppInfo
    {
        public string AppID { get; set; }
        public string ApplicationName { get; set; }
        public string ApplicationVersion { get; set; }
        public string InstalledVersion { get; set; }
        public string InstalledPath { get; set; }
        public string GroupID { get; set; }
        /// <summary>
        /// Base64 image of the application's icon
        /// </summary>
        public string IconData { get; set; }
        /// <summary>
        /// "1" medium, "2" required, else low
        /// </summary>
        public string Priority { get; set; }
        public string Size { get; set; }
        public string Description { get; set; }
        public string Release { get; set; }
        public string Remarks { get; set; }
        public string UninstallString { get; set; }
        public string SubkeyPath { get; set; }
        public string ExeName { get; set; }
        /// <summary>
        /// "2" is an .exe setup, else an .msi package
        /// </summary>
        public string ApplicationCode { get; set; }
    }
}
