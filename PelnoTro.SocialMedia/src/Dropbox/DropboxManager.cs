using System;
using System.Configuration;
using NLog;
using ElleLia.Common;
using ElleLia.SocialMedia;

namespace PelnoTro.SocialMedia.Dropbox
{
    /// <summary>
    /// The user's Dropbox account: sign-in (RunOAuthProcedure), log in with a saved token, log out.
    /// Consumer key, secret and the service addresses come from the application settings
    /// DropboxConsumerKey, DropboxConsumerSecret, DropboxApiUrl and DropboxWebUrl.
    /// </summary>
    public class DropboxManager
    {
        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();
        private static readonly DropboxManager RInstance = new DropboxManager();

        public static string RConsumerKey { get; set; } = ConfigurationManager.AppSettings["DropboxConsumerKey"];
        public static string RConsumerSecret { get; set; } = ConfigurationManager.AppSettings["DropboxConsumerSecret"];
        public static string RApiUrl { get; set; } = ConfigurationManager.AppSettings["DropboxApiUrl"] ?? "https://api.dropbox.com";
        public static string RWebUrl { get; set; } = ConfigurationManager.AppSettings["DropboxWebUrl"] ?? "https://www.dropbox.com";

        public event EventHandler<EventArgs<string>> OnConnectionStatusChanged = delegate { };
        public event EventHandler<EventArgs<string>> OnEventMessage = delegate { };

        public static DropboxManager Instance
        {
            get { return RInstance; }
        }

        public bool IsUseDropbox { get; set; }

        public bool Connected { get; private set; }

        public string DisplayName { get; private set; }

        public string Error { get; private set; }

        public AccessToken RunOAuthProcedure(IDropboxAuthDialog dialog)
        {
            try
            {
                var authenticator = new DropboxAuthenticator(RConsumerKey, RConsumerSecret);
                dialog.AuthUri = authenticator.StartAuthentication();
                dialog.StartDialog();
                if (!dialog.Success)
                {
                    return null;
                }

                var token = authenticator.FinishAuthentication(null);
                token.UserName = authenticator.GetUserName(token);
                return token;
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
                OnEventMessage(this, new EventArgs<string>("Dropbox: " + ex.Message));
                return null;
            }
        }

        public void Login(string token, string tokenSecret)
        {
            try
            {
                var info = DropboxAuthenticator.GetAccountInfo(RConsumerKey, RConsumerSecret, token, tokenSecret);
                DisplayName = (string)info["display_name"];
                Error = string.Empty;
                Connected = true;
                OnConnectionStatusChanged(this, new EventArgs<string>("Dropbox: connected as " + DisplayName));
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
                Error = ex.Message;
                Connected = false;
                OnConnectionStatusChanged(this, new EventArgs<string>("Dropbox: " + ex.Message));
            }
        }

        public void Logout()
        {
            Connected = false;
            OnConnectionStatusChanged(this, new EventArgs<string>("Dropbox: disconnected"));
        }
    }
}
