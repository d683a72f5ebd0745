using System;
using System.Collections.Generic;
using System.Net;
using Newtonsoft.Json.Linq;
using NLog;
using PelnoTro.SocialMedia.Infrastructure;
using RestSharp;
using RestSharp.Authenticators;
using ElleLia.SocialMedia;

namespace PelnoTro.SocialMedia.Dropbox
{
    /// <summary>
    /// OAuth 1.0 sign-in to Dropbox: the user allows the app on the authorize page, no PIN.
    /// </summary>
    public class DropboxAuthenticator : OAuth10Authenticator
    {
        public DropboxAuthenticator(string consumerKey, string consumerSecret) : base(consumerKey, consumerSecret)
        {
        }

        protected override string AccessTokenEndpointUrl
        {
            get { return DropboxManager.RApiUrl + "/1/oauth/access_token"; }
        }

        protected override string RequestTokenEndpointUrl
        {
            get { return DropboxManager.RApiUrl + "/1/oauth/request_token"; }
        }

        protected override string UserAuthorizationEndpointUrl
        {
            get { return DropboxManager.RWebUrl + "/1/oauth/authorize"; }
        }

        protected override Dictionary<string, string> CreateRequestParams()
        {
            return new Dictionary<string, string>();
        }

        protected override string UpdateToken(AccessToken result)
        {
            var info = GetAccountInfo(RConsumerKey, RConsumerSecret, result.Token, result.TokenSecret);
            result.Id = (string)info["uid"];
            return (string)info["display_name"];
        }

        internal static JObject GetAccountInfo(string consumerKey, string consumerSecret, string token, string tokenSecret)
        {
            var client = new RestClient
            {
                BaseUrl = new Uri(DropboxManager.RApiUrl + "/1"),
                Authenticator = OAuth1Authenticator.ForProtectedResource(consumerKey, consumerSecret, token, tokenSecret)
            };
            var response = client.Execute(new RestRequest { Resource = "/account/info", Method = Method.GET });
            if (response.StatusCode != HttpStatusCode.OK)
            {
                RLogger.Log(LogLevel.Error, string.Format("Dropbox account info: {0} {1}", (int)response.StatusCode, response.StatusDescription));
                throw new InvalidOperationException(string.IsNullOrEmpty(response.StatusDescription) ? response.ErrorMessage : response.StatusDescription);
            }
            return JObject.Parse(response.Content);
        }

        public override string CheckPin(string html)
        {
            return string.Empty;
        }

        public override string PinMask
        {
            get { return string.Empty; }
        }
    }
}
