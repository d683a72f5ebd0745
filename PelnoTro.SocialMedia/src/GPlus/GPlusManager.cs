using System;
using System.Configuration;
using System.Net;
using Google.Apis.Plus.v1.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NLog;
using RestSharp;
using ElleLia.Common;
using ElleLia.SocialMedia.GPlus;

namespace PelnoTro.SocialMedia.GPlus
{
    /// <summary>
    /// The user's Google+ account: sign-in (RunOAuthProcedure gives the refresh token to keep),
    /// log in with a kept refresh token, log out. When Google refuses a kept token, RequestPin
    /// asks the user to sign in again. Client id, secret and the service addresses come from the
    /// application settings GoogleClientId, GoogleClientSecret, GoogleAuthUrl and GoogleApiUrl.
    /// </summary>
    public class GPlusManager
    {
        private const string RRedirectUri = "urn:ietf:wg:oauth:2.0:oob";
        private const string RScope = "https://www.googleapis.com/auth/plus.me";
        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();
        private static readonly GPlusManager RInstance = new GPlusManager();

        public static string RClientId { get; set; } = ConfigurationManager.AppSettings["GoogleClientId"];
        public static string RClientSecret { get; set; } = ConfigurationManager.AppSettings["GoogleClientSecret"];
        public static string RAuthUrl { get; set; } = ConfigurationManager.AppSettings["GoogleAuthUrl"] ?? "https://accounts.google.com";
        public static string RApiUrl { get; set; } = ConfigurationManager.AppSettings["GoogleApiUrl"] ?? "https://www.googleapis.com";

        public event EventHandler<EventArgs<string>> OnConnectionStatusChanged = delegate { };
        public event EventHandler<EventArgs<string>> OnErrorMessage = delegate { };

        public static GPlusManager Instance
        {
            get { return RInstance; }
        }

        /// <summary>Asks the user to sign in at the address and returns the code Google shows.</summary>
        public Func<Uri, string> RequestPin { get; set; }

        public bool Connected { get; private set; }

        public string DisplayName { get; private set; }

        public string UserId { get; private set; }

        /// <summary>The Google+ timeline's posts.</summary>
        public GPlusPostCollection Items { get; } = new GPlusPostCollection();

        private static Uri AuthUri
        {
            get
            {
                return new Uri(string.Format("{0}/o/oauth2/auth?response_type=code&client_id={1}&redirect_uri={2}&scope={3}",
                    RAuthUrl, Uri.EscapeDataString(RClientId ?? string.Empty), Uri.EscapeDataString(RRedirectUri), Uri.EscapeDataString(RScope)));
            }
        }

        /// <summary>Lets the user sign in through the dialog; returns the refresh token, or null.</summary>
        public string RunOAuthProcedure(IGoogleAuthDialog dialog)
        {
            try
            {
                dialog.AuthUri = AuthUri;
                dialog.StartDialog();
                if (!dialog.Success || string.IsNullOrEmpty(dialog.PinCode))
                {
                    return null;
                }
                return (string)RequestToken("authorization_code", "code", dialog.PinCode)["refresh_token"];
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
                OnErrorMessage(this, new EventArgs<string>("Google+: " + ex.Message));
                return null;
            }
        }

        public void Login(string refreshToken)
        {
            try
            {
                string accessToken = GetAccessToken(refreshToken);
                var client = new RestClient(RApiUrl);
                var request = new RestRequest("plus/v1/people/me", Method.GET);
                request.AddHeader("Authorization", "Bearer " + accessToken);
                IRestResponse response = client.Execute(request);
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    throw new InvalidOperationException(response.StatusDescription);
                }

                var me = JsonConvert.DeserializeObject<Person>(response.Content);
                DisplayName = me.DisplayName;
                UserId = me.Id;
                Connected = true;
                OnConnectionStatusChanged(this, new EventArgs<string>("Google+: connected as " + DisplayName));
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
                Connected = false;
                OnErrorMessage(this, new EventArgs<string>("Google+: " + ex.Message));
                OnConnectionStatusChanged(this, new EventArgs<string>("Google+: " + ex.Message));
            }
        }

        public void Logout()
        {
            Connected = false;
            OnConnectionStatusChanged(this, new EventArgs<string>("Google+: disconnected"));
        }

        /// <summary>
        /// An access token for the refresh token; when Google refuses it, a new sign-in through
        /// RequestPin.
        /// </summary>
        private string GetAccessToken(string refreshToken)
        {
            try
            {
                return (string)RequestToken("refresh_token", "refresh_token", refreshToken)["access_token"];
            }
            catch (InvalidOperationException)
            {
                string pin = RequestPin != null ? RequestPin(AuthUri) : null;
                if (string.IsNullOrEmpty(pin))
                {
                    throw;
                }
                return (string)RequestToken("authorization_code", "code", pin)["access_token"];
            }
        }

        private static JObject RequestToken(string grantType, string name, string value)
        {
            var client = new RestClient(RAuthUrl);
            var request = new RestRequest("o/oauth2/token", Method.POST);
            request.AddParameter(name, value);
            request.AddParameter("client_id", RClientId);
            request.AddParameter("client_secret", RClientSecret);
            request.AddParameter("grant_type", grantType);
            if (grantType == "authorization_code")
            {
                request.AddParameter("redirect_uri", RRedirectUri);
            }

            IRestResponse response = client.Execute(request);
            if (response.StatusCode != HttpStatusCode.OK)
            {
                throw new InvalidOperationException(string.IsNullOrEmpty(response.Content) ? response.StatusDescription : response.Content);
            }
            return JObject.Parse(response.Content);
        }
    }
}
