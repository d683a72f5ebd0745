/*
 * Checks an OAuth access token by building a LinqToTwitter context from it and the consumer
 * credentials supplied at construction. It then asks the Verify_Credentials account query for the
 * user. Validate returns true when a user comes back. Any exception is caught, its message is
 * stored in LastErrorDescription, and the method returns false.
 */
using LinqToTwitter;
using ElleLia.SocialMedia;
using System;
using System.Linq;

namespace PelnoTro.SocialMedia.Twitter
{
    public class TwitterTokenValidator : IOAuthTokenValidator
    {
        private readonly string _consumerToken;
        private readonly string _consumerSecret;
        /// <summary>
        /// Set only on failure and never cleared by a later success, so it can still hold a message
        /// from an earlier call.
        /// </summary>
        public string LastErrorDescription { get; private set; }

        public TwitterTokenValidator(string consumerToken, string consumerSecret)
        {
            _consumerToken = consumerToken;
            _consumerSecret = consumerSecret;
        }

        private TwitterContext CreateContext(string accessToken,
                                             string accessSecret)
        {
            var auth = new PinAuthorizer
            {
                Credentials = new InMemoryCredentials()
                {
                    AccessToken = accessSecret,
                    OAuthToken = accessToken,
                    ConsumerSecret = _consumerSecret,
                    ConsumerKey = _consumerToken
                }
            };
            var ctx = new TwitterContext(auth);
            // Points the context at version 1.1 of the API under the shared base URL.
            ctx.BaseUrl = TwitterGlobal.RTwitterApiUrl + "/1.1/";
            return ctx;
        }

        public bool Validate(AccessToken token)
        {
            using (TwitterContext ctx = CreateContext(token.Token, token.TokenSecret))
            {
                try
                {
                    // Single throws unless exactly one result comes back; that exception lands in
                    // the catch and the method returns false.
                    var me =
                        (from acct in ctx.Account
                         where acct.Type == AccountType.Verify_Credentials
                         select acct.User)
                            .Single();
                    return me != null;
                }
                catch (Exception ex)
                {
                    this.LastErrorDescription = ex.Message;
                    return false;
                }
            }
        }
    }
}
