/*
 * The LinkedIn form of the OAuth 1.0a desktop flow. Endpoints are resolved against the REST API
 * base URL, and the request-token step asks for a fixed set of permissions. After authorization,
 * the member's profile is fetched to fill in the token's Id and to build the user name. It also
 * pulls the verifier PIN out of the authorization page's HTML.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using PelnoTro.SocialMedia.Infrastructure;
using NLog;
using RestSharp;
using RestSharp.Authenticators;
using ElleLia.SocialMedia;

namespace PelnoTro.SocialMedia.LinkedIn
{
    public class LinkedInAuthenticator : OAuth10Authenticator
    {
        private static readonly Regex RPinRegex = new Regex(@"<.[^>]*class=.verifier.>(?<PIN>\w*).<",
           RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Compiled);

        protected override string AccessTokenEndpointUrl
        {
            get
            {
                // Resolved by Uri rules against RestHelper.RApiUrl, so that base needs a trailing
                // slash or its last path segment is replaced.
                return new Uri(new Uri(RestHelper.RApiUrl), "uas/oauth/accessToken").ToString();
            }
        }

        protected override string RequestTokenEndpointUrl
        {
            get
            {
                return new Uri(new Uri(RestHelper.RApiUrl), "uas/oauth/requestToken").ToString();
            }
        }

        protected override string UserAuthorizationEndpointUrl
        {
            get
            {
                return new Uri(new Uri(RestHelper.RApiUrl), "uas/oauth/authorize").ToString();
            }
        }
      
        protected override Dictionary<string, string> CreateRequestParams()
        {
            Dictionary<string, string> @params = new Dictionary<string, string>();
            // Space-separated permission names sent with the request-token call.
            @params["scope"] = "r_emailaddress rw_nus r_basicprofile rw_groups";
            return @params;
        }

        protected override string UpdateToken(AccessToken result)
        {
            // Signed with the consumer credentials plus the access token and secret just issued.
            RestClient client = new RestClient()
                                    {
                                        BaseUrl = new Uri(RestHelper.RApiUrl),
                                        Authenticator = OAuth1Authenticator.ForProtectedResource(RConsumerKey, RConsumerSecret, result.Token, result.TokenSecret)
                                    };

            RestRequest request = new RestRequest
                                      {
                                         Resource = "v1/people/~",
                                         Method = Method.GET
                                      };

            var restResponse = client.Execute(request);

            if (restResponse.StatusCode == HttpStatusCode.OK)
            {
                // The response is read as XML; a missing first-name or last-name element becomes
                // empty text, so first-name Jo with no last-name gives "Jo ".
                XElement element = XElement.Parse(restResponse.Content);
                // The member id is written into the token passed in, which FinishAuthentication
                // returns to its caller.
                result.Id = (string)element.Element("id");
                string userName = String.Format("{0} {1}", (string)element.Element("first-name"), (string)element.Element("last-name"));
                return userName;
            }

            OAuth10Authenticator.RLogger.Log(LogLevel.Error, string.Format("Unable to obtain the Username of authorized user: (Status:'{0}')", restResponse.StatusDescription));
            // Any status other than OK aborts sign-in, and the exception propagates out of
            // FinishAuthentication.
            throw new InvalidOperationException();

        }

        public override string CheckPin(string html)
        {
            Match match = RPinRegex.Match(html);
            // An empty string means no PIN was found, including a match whose PIN group is empty.
            if (match.Success && !string.IsNullOrEmpty(match.Groups["PIN"].Value))
            {
                return match.Groups["PIN"].Value;
            }

            return string.Empty;
        }

        public override string PinMask
        {
            get
            {
                return "4_";
            }
        }

        public LinkedInAuthenticator(string consumerKey, string consumerSecret) : base(consumerKey, consumerSecret)
        {
        }
    }
}
