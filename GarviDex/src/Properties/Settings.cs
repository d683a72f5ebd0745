namespace GarviDex.Properties
{
    using System.Configuration;

    /// <summary>
    /// Application-scoped settings of the profile library; the program's config file may override them
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("")]
        public string SocialImagePathOnline
        {
            get { return (string)this["SocialImagePathOnline"]; }
        }

        /// <summary>
        /// Address of the profile synchronization service
        /// </summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("https://127.0.0.1:8443/ProfileService.svc")]
        public string ProfileServiceUrl
        {
            get { return (string)this["ProfileServiceUrl"]; }
        }

        /// <summary>
        /// Address of the hub server of the Google+ timeline
        /// </summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("http://127.0.0.1:8088/signalr")]
        public string AriaServerAddress
        {
            get { return (string)this["AriaServerAddress"]; }
        }
    }
}
