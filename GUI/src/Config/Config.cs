using System.Configuration;

namespace Config
{
    /// <summary>The client's switches from its configuration file (appSettings): extra logging, and whether
    /// copy and paste may be used in the chat's text box (allowed unless the file says otherwise).</summary>
    public class Config
    {
        public bool AdditionalLoggingEnabled { get; private set; }

        public bool MenuCopyPasteAllowed { get; private set; }

        public static Config ReadConfiguration()
        {
            var settings = ConfigurationManager.AppSettings;
            return new Config
            {
                AdditionalLoggingEnabled = settings["AdditionalLoggingEnabled"] == "true",
                MenuCopyPasteAllowed = settings["MenuCopyPasteAllowed"] != "false"
            };
        }
    }
}
