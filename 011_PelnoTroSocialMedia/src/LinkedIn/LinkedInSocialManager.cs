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
    }
}
