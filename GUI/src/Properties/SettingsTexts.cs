namespace GUI.Properties
{
    /// <summary>The statistics server's error texts that Statistican shows.</summary>
    public sealed class SettingsTexts
    {
        private static readonly SettingsTexts DefaultInstance = new SettingsTexts();

        public static SettingsTexts Default
        {
            get { return DefaultInstance; }
        }

        public string Statistic_Server_Offline
        {
            get { return "The statistics server is not reachable."; }
        }

        public string Statistic_Internal_Server_Error
        {
            get { return "The statistics server failed: {0}"; }
        }

        public string Statistic_Server_Error
        {
            get { return "The statistics server answered with an error {0}."; }
        }

        public string Statistic_Server_Recieved_Token_Is_Null
        {
            get { return "The statistics server sent no token."; }
        }

        public string Statistic_Token_Expired
        {
            get { return "The token has expired."; }
        }

        public string Statistic_Token_Not_Found
        {
            get { return "The token was not found."; }
        }
    }
}
