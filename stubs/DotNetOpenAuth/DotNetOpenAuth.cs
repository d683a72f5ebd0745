/*
 * Stand-in for the DotNetOpenAuth library, which no registry here serves: only the members that
 * PelnoTro.SocialMedia calls (the OAuth 1.0a desktop consumer: request token, authorize address,
 * access token). The OAuth signing is done by RestSharp's OAuth1Authenticator over plain HTTP.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Web;
using DotNetOpenAuth.Messaging;
using DotNetOpenAuth.OAuth.ChannelElements;
using DotNetOpenAuth.OAuth.Messages;
using RestSharp;
using RestSharp.Authenticators;

namespace DotNetOpenAuth.Messaging
{
    [Flags]
    public enum HttpDeliveryMethods
    {
        None = 0,
        AuthorizationHeaderRequest = 1,
        PostRequest = 2,
        GetRequest = 4
    }

    public class MessageReceivingEndpoint
    {
        public MessageReceivingEndpoint(string locationUri, HttpDeliveryMethods method)
        {
            Location = new Uri(locationUri);
            AllowedMethods = method;
        }

        public Uri Location { get; private set; }

        public HttpDeliveryMethods AllowedMethods { get; private set; }
    }

    public class ProtocolException : Exception
    {
        public ProtocolException(string message, Exception inner = null) : base(message, inner)
        {
        }
    }
}

namespace DotNetOpenAuth.OAuth.Messages
{
    public interface ITokenSecretContainingMessage
    {
        string Token { get; }
        string TokenSecret { get; }
    }

    public class UnauthorizedTokenRequest
    {
        internal UnauthorizedTokenRequest(string consumerKey)
        {
            ConsumerKey = consumerKey;
        }

        public string ConsumerKey { get; private set; }
    }

    public class UnauthorizedTokenResponse : ITokenSecretContainingMessage
    {
        public string Token { get; internal set; }
        public string TokenSecret { get; internal set; }
    }

    public class AuthorizedTokenResponse : ITokenSecretContainingMessage
    {
        public string AccessToken { get; internal set; }
        public string Token { get { return AccessToken; } }
        public string TokenSecret { get; internal set; }
        public IDictionary<string, string> ExtraData { get; internal set; }
    }
}

namespace DotNetOpenAuth.OAuth.ChannelElements
{
    public enum TokenType
    {
        InvalidToken,
        RequestToken,
        AccessToken
    }

    public interface ITamperProtectionChannelBindingElement
    {
    }

    /// <summary>Marks HMAC-SHA1 signing, the only method the consumer below signs with.</summary>
    public class HmacSha1SigningBindingElement : ITamperProtectionChannelBindingElement
    {
    }

    public interface IConsumerTokenManager
    {
        string ConsumerKey { get; }
        string ConsumerSecret { get; }
        string GetTokenSecret(string token);
        void StoreNewRequestToken(UnauthorizedTokenRequest request, ITokenSecretContainingMessage response);
        void ExpireRequestTokenAndStoreNewAccessToken(string consumerKey, string requestToken, string accessToken, string accessTokenSecret);
    }
}

namespace DotNetOpenAuth.OAuth
{
    public enum ProtocolVersion
    {
        V10,
        V10a
    }

    public class ServiceProviderDescription
    {
        public MessageReceivingEndpoint RequestTokenEndpoint { get; set; }
        public MessageReceivingEndpoint UserAuthorizationEndpoint { get; set; }
        public MessageReceivingEndpoint AccessTokenEndpoint { get; set; }
        public ITamperProtectionChannelBindingElement[] TamperProtectionElements { get; set; }
        public ProtocolVersion ProtocolVersion { get; set; }
    }

    /// <summary>
    /// OAuth 1.0a consumer for a program without a callback address ("oob"): the user reads the
    /// verifier off the authorize page.
    /// </summary>
    public class DesktopConsumer
    {
        private readonly ServiceProviderDescription _description;

        public DesktopConsumer(ServiceProviderDescription serviceDescription, IConsumerTokenManager tokenManager)
        {
            _description = serviceDescription;
            TokenManager = tokenManager;
        }

        public IConsumerTokenManager TokenManager { get; private set; }

        public Uri RequestUserAuthorization(IDictionary<string, string> requestParameters, IDictionary<string, string> redirectParameters, out string requestToken)
        {
            var authenticator = OAuth1Authenticator.ForRequestToken(TokenManager.ConsumerKey, TokenManager.ConsumerSecret, "oob");
            var reply = Send(_description.RequestTokenEndpoint, authenticator, requestParameters);
            var response = new UnauthorizedTokenResponse { Token = reply["oauth_token"], TokenSecret = reply["oauth_token_secret"] };
            TokenManager.StoreNewRequestToken(new UnauthorizedTokenRequest(TokenManager.ConsumerKey), response);
            requestToken = response.Token;

            var query = HttpUtility.ParseQueryString(string.Empty);
            query["oauth_token"] = requestToken;
            if (redirectParameters != null)
            {
                foreach (var pair in redirectParameters)
                {
                    query[pair.Key] = pair.Value;
                }
            }
            var builder = new UriBuilder(_description.UserAuthorizationEndpoint.Location) { Query = query.ToString() };
            return builder.Uri;
        }

        public AuthorizedTokenResponse ProcessUserAuthorization(string requestToken, string verifier)
        {
            var authenticator = OAuth1Authenticator.ForAccessToken(TokenManager.ConsumerKey, TokenManager.ConsumerSecret,
                requestToken, TokenManager.GetTokenSecret(requestToken), verifier);
            var reply = Send(_description.AccessTokenEndpoint, authenticator, null);
            var response = new AuthorizedTokenResponse
            {
                AccessToken = reply["oauth_token"],
                TokenSecret = reply["oauth_token_secret"],
                ExtraData = reply.Where(p => !p.Key.StartsWith("oauth_")).ToDictionary(p => p.Key, p => p.Value)
            };
            TokenManager.ExpireRequestTokenAndStoreNewAccessToken(TokenManager.ConsumerKey, requestToken, response.AccessToken, response.TokenSecret);
            return response;
        }

        private static Dictionary<string, string> Send(MessageReceivingEndpoint endpoint, OAuth1Authenticator authenticator, IDictionary<string, string> parameters)
        {
            var client = new RestClient(endpoint.Location.GetLeftPart(UriPartial.Authority)) { Authenticator = authenticator };
            var method = endpoint.AllowedMethods.HasFlag(HttpDeliveryMethods.GetRequest) ? Method.GET : Method.POST;
            var request = new RestRequest(endpoint.Location.AbsolutePath, method);
            if (parameters != null)
            {
                foreach (var pair in parameters)
                {
                    request.AddParameter(pair.Key, pair.Value);
                }
            }

            var reply = client.Execute(request);
            if (reply.StatusCode != HttpStatusCode.OK)
            {
                throw new ProtocolException(string.Format("{0} answered {1} {2}", endpoint.Location, (int)reply.StatusCode, reply.StatusDescription), reply.ErrorException);
            }

            var form = HttpUtility.ParseQueryString(reply.Content);
            if (form["oauth_token"] == null || form["oauth_token_secret"] == null)
            {
                throw new ProtocolException(endpoint.Location + " sent no token");
            }
            return form.AllKeys.Where(k => k != null).ToDictionary(k => k, k => form[k]);
        }
    }
}
