namespace GUI
{
    using GUI.eu.ralrelix.gwtalk;
    using GUI.eu.ralrelix.sms;

    /// <summary>
    /// Creates the clients of the vendor's web services at the addresses the settings hold.
    /// </summary>
    public static class WebHelper
    {
        public static GWTalkService GetGwtalkService()
        {
            return new GWTalkService { Url = Properties.Settings.Default.GUI_eu_ralrelix_gwtalk_GWTalkService };
        }

        public static SMSService GetSmsService()
        {
            return new SMSService { Url = Properties.Settings.Default.GUI_eu_ralrelix_sms_SMSService };
        }
    }
}
