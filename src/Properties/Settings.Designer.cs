namespace PelvoNor.Properties
{
    /// <summary>
    /// User-scoped settings: the saved sign-in, the self-update flag and the update interval
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string UserID
        {
            get
            {
                return ((string)(this["UserID"]));
            }
            set
            {
                this["UserID"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Password
        {
            get
            {
                return ((string)(this["Password"]));
            }
            set
            {
                this["Password"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Region
        {
            get
            {
                return ((string)(this["Region"]));
            }
            set
            {
                this["Region"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AppUpdate
        {
            get
            {
                return ((bool)(this["AppUpdate"]));
            }
            set
            {
                this["AppUpdate"] = value;
            }
        }

        /// <summary>
        /// Minutes between update checks chosen in frmSettings; 0 keeps TimerValue from App.config
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int TimerValue
        {
            get
            {
                return ((int)(this["TimerValue"]));
            }
            set
            {
                this["TimerValue"] = value;
            }
        }
    }
}
