namespace GWConnect2.Properties
{
    /// <summary>
    /// Settings of the GroupWise connector.
    /// </summary>
    internal sealed class Settings : System.Configuration.ApplicationSettingsBase
    {
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Address of the GroupWise SOAP service.
        /// </summary>
        [System.Configuration.ApplicationScopedSetting]
        [System.Configuration.DefaultSettingValue("http://127.0.0.1:7191/soap")]
        public string gwconnect2_WebReference_GroupwiseService
        {
            get { return (string)this["gwconnect2_WebReference_GroupwiseService"]; }
        }

        /// <summary>
        /// Culture of the texts written to GroupWise.
        /// </summary>
        [System.Configuration.UserScopedSetting]
        [System.Configuration.DefaultSettingValue("en-US")]
        public string AppLanguage
        {
            get { return (string)this["AppLanguage"]; }
            set { this["AppLanguage"] = value; }
        }
    }
}
