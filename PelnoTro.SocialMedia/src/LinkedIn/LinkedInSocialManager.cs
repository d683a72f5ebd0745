using ElleLia.SocialMedia;
using ElleLia.SocialMedia.Manager;

namespace PelnoTro.SocialMedia.LinkedIn
{
    public class LinkedInSocialManager : AbstractSocialManager
    {
        protected override ISocialManagerClient CreateClient(AccessToken token)
        {
            var client = new LinkedInConnector(LinkedInGlobal.RConsumerKey, LinkedInGlobal.RConsumerSecret);
            client.AuthToken = token;
            return client;
        }

        /// <summary>Posts the message through a client of the account's token; true when LinkedIn took it.</summary>
        public bool Post(AccessToken token, string message)
        {
            return ((LinkedInConnector)CreateClient(token)).Post(message);
        }
    }
}
