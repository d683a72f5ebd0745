/*
 * Keeps OAuth request-token and access-token secrets in memory for one consumer key and secret
 * pair, so the OAuth library can sign requests during the token exchange. The library first stores
 * a request token through StoreNewRequestToken, then swaps it for an access token through
 * ExpireRequestTokenAndStoreNewAccessToken; GetTokenSecret reads back the secret of either kind.
 */
using System;
using System.Collections.Generic;
using DotNetOpenAuth.OAuth.ChannelElements;
using DotNetOpenAuth.OAuth.Messages;

namespace PelnoTro.SocialMedia.Infrastructure
{  
    public class TokenManager : IConsumerTokenManager
    {
        /// <summary>
        /// Maps each token to its secret and exists only in memory, so stored tokens go away with
        /// the instance.
        /// </summary>
        private readonly Dictionary<string, string> _tokensAndSecrets;
        private readonly string _cosumerKey;
        readonly string _consumerSecret;

        public TokenManager(string consumerKey, string consumerSecret)
        {
            _tokensAndSecrets = new Dictionary<string, string>();
            _cosumerKey = consumerKey;
            _consumerSecret = consumerSecret;
        }

        public string ConsumerKey
        {
            get { return _cosumerKey; }
        }

        public string ConsumerSecret
        {
            get { return _consumerSecret; }
        }

       #region IConsumerTokenManager Members

        public void ExpireRequestTokenAndStoreNewAccessToken(string consumerKey, string requestToken, string accessToken, string accessTokenSecret)
        {
            _tokensAndSecrets.Remove(requestToken);
            _tokensAndSecrets[accessToken] = accessTokenSecret;
        }

        /// <summary>
        /// A token that was never stored, or whose request token was already swapped out, throws
        /// KeyNotFoundException.
        /// </summary>
        public string GetTokenSecret(string token)
        {
            return _tokensAndSecrets[token];
        }

        public TokenType GetTokenType(string token)
        {
          throw new NotSupportedException();
        }

        public void StoreNewRequestToken(UnauthorizedTokenRequest request, ITokenSecretContainingMessage response)
        {
            _tokensAndSecrets[response.Token] = response.TokenSecret;
        }

        #endregion
    }
}
