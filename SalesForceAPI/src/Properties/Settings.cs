/*
 * The client's settings: the address of the SalesForce login service. A host program sets it in
 * its configuration (applicationSettings, section SalesForceAPI.Properties.Settings).
 */
using System.Configuration;

namespace SalesForceAPI.Properties
{
    public sealed class Settings : ApplicationSettingsBase
    {
        private static readonly Settings DefaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return DefaultInstance; }
        }

        [ApplicationScopedSetting]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("https://login.salesforce.com/services/Soap/c/36.0")]
        public string SforceServiceUrl
        {
            get { return (string)this["SforceServiceUrl"]; }
        }
    }
}
