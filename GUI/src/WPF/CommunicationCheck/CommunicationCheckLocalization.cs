namespace GUI.WPF.CommunicationCheck
{
    /// <summary>
    /// Texts of the communication check window.
    /// </summary>
    internal static class CommunicationCheckLocalization
    {
        public static string AccountName
        {
            get { return Locale.Localization.GetString("CommunicationCheck.AccountName"); }
        }

        public static string DropboxConnectionState
        {
            get { return Locale.Localization.GetString("CommunicationCheck.DropboxConnectionState"); }
        }

        public static string EmailGateway
        {
            get { return Locale.Localization.GetString("CommunicationCheck.EmailGateway"); }
        }

        public static string ExchangeEmailGateway
        {
            get { return Locale.Localization.GetString("CommunicationCheck.ExchangeEmailGateway"); }
        }

        public static string GPlusConnectionState
        {
            get { return Locale.Localization.GetString("CommunicationCheck.GPlusConnectionState"); }
        }

        public static string GroupwiseIdentifier
        {
            get { return Locale.Localization.GetString("CommunicationCheck.GroupwiseIdentifier"); }
        }

        public static string IdentifierSalesforce
        {
            get { return Locale.Localization.GetString("CommunicationCheck.IdentifierSalesforce"); }
        }

        public static string IdentifierSkype
        {
            get { return Locale.Localization.GetString("CommunicationCheck.IdentifierSkype"); }
        }

        public static string OK
        {
            get { return Locale.Localization.GetString("CommunicationCheck.OK"); }
        }
    }
}
