/*
 * Runs the three-legged OAuth 1.0a flow for a desktop client, with subclasses supplying the
 * endpoints, the extra request parameters, PIN parsing and the profile lookup. StartAuthentication
 * must come first: it creates the consumer and keeps the request token. FinishAuthentication then
 * exchanges that token and the user's PIN for an access token. That step asks the subclass for the
 * user name and caches it for GetUserName. One token manager serves both steps, and the access
 * token's secret is read from it.
 */
using System;
using System.Collections.Generic;
using DotNetOpenAuth.Messaging;
using DotNetOpenAuth.OAuth;
using DotNetOpenAuth.OAuth.ChannelElements;
using DotNetOpenAuth.OAuth.Messages;
using NLog;
using ElleLia.SocialMedia;

namespace PelnoTro.SocialMedia.Infrastructure
{
    public abstract class OAuth10Authenticator : IOAuthAuthenticator
    {
        protected static readonly Logger RLogger = LogManager.GetCurrentClassLogger();

        protected readonly string RConsumerKey;

        protected readonly string RConsumerSecret;
        
        private string _userName;

        private DesktopConsumer _consumer;

        private readonly TokenManager _tokenManager;

        private string _requestToken;

        protected OAuth10Authenticator(string consumerKey, string consumerSecret)
        {
            RConsumerKey = consumerKey;
            RConsumerSecret = consumerSecret;

            _tokenManager = new TokenManager(RConsumerKey, RConsumerSecret);
        }

        protected abstract string AccessTokenEndpointUrl { get; }

        protected abstract string RequestTokenEndpointUrl { get; }

        protected abstract string UserAuthorizationEndpointUrl { get; }
        
        /// <summary>
        /// Each call replaces the consumer and the request token, so only the most recent
        /// authorization URL can be finished.
        /// </summary>
        public Uri StartAuthentication()
        {
            ServiceProviderDescription endpointDescription = new ServiceProviderDescription
            {
                AccessTokenEndpoint = new MessageReceivingEndpoint(AccessTokenEndpointUrl, HttpDeliveryMethods.GetRequest),
                RequestTokenEndpoint = new MessageReceivingEndpoint(RequestTokenEndpointUrl, HttpDeliveryMethods.GetRequest),
                UserAuthorizationEndpoint = new MessageReceivingEndpoint(UserAuthorizationEndpointUrl, HttpDeliveryMethods.GetRequest),
                TamperProtectionElements = new ITamperProtectionChannelBindingElement[] { new HmacSha1SigningBindingElement()  },
                ProtocolVersion = ProtocolVersion.V10a,
            };

            _consumer = new DesktopConsumer(endpointDescription, _tokenManager);

            Dictionary<string, string> requestParams = CreateRequestParams();
            // The request token comes back through the out parameter and is kept for
            // FinishAuthentication; the returned URL is where the user grants access and obtains a
            // PIN.
            var url = _consumer.RequestUserAuthorization(requestParams, null, out _requestToken);
                    
            return url;
        }

        protected abstract Dictionary<string, string> CreateRequestParams();

        public AccessToken FinishAuthentication(string pinCode)
        {
            if (_consumer == null)
            {
                throw new InvalidOperationException("A request for user authorization should be first submitted before authorized access token can be obtained.");
            }

            // The PIN acts as the verifier; the matching secret is then read from the shared token
            // manager rather than from this result.
            var authorizedState = _consumer.ProcessUserAuthorization(_requestToken, pinCode);
            AccessToken tokenItem = new AccessToken
                                        {
                                            Token = authorizedState.AccessToken,
                                            TokenSecret = _tokenManager.GetTokenSecret(authorizedState.AccessToken)
                                        };

            // If the profile lookup throws, the exception leaves this method and any earlier
            // cached user name stays in place.
            _userName = UpdateToken(tokenItem);

            return tokenItem;
        }
        
        protected abstract string UpdateToken(AccessToken result);

        public virtual string GetUserName(AccessToken token)
        {
            // The token argument is not consulted; the name cached by FinishAuthentication is
            // returned, and an empty name means sign-in has not completed.
            if (string.IsNullOrEmpty(_userName))
            {
                throw new InvalidOperationException("Sign-in Completed Event must be first called for getting user name");
            }

            return _userName;
        }

        public abstract string CheckPin(string html);

        public abstract string PinMask { get; }
    }
}
