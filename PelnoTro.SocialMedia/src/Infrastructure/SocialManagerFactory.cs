/*
 * Maps a lowercase network key to LinkedIn or Twitter objects: a shared LinkedIn manager, or new
 * OAuth authenticators and token validators built from the global consumer credentials. Keys are
 * matched case-sensitively, and an unknown or null key gives null rather than an exception.
 */
using PelnoTro.SocialMedia.LinkedIn;
using PelnoTro.SocialMedia.Twitter;

namespace PelnoTro.SocialMedia.Infrastructure
{
    using LinkedIn;

    using Twitter;

    using ElleLia.SocialMedia.Manager;
    using ElleLia.SocialMedia;

    public static class SocialManagerFactory
    {
        public static AbstractSocialManager GetManager(string type)
        {

            // Only LinkedIn has a manager, so "twitter" gives null here. The first matching call
            // creates the instance and stores it in the static field, and every later call returns
            // that same object.
            switch (type)
            {
                case "linkedin":
                case "LinkedInManager":
                    return _linkedInManager ?? (_linkedInManager = new LinkedInSocialManager());
            }

            return null;
        }

        public static IOAuthAuthenticator GetAuthenticator(string type)
        {
            switch (type)
            {
                case "linkedin":
                    return new LinkedInAuthenticator(LinkedInGlobal.RConsumerKey, LinkedInGlobal.RConsumerSecret);

                case "twitter":
                    return new TwitterAuthenticator(TwitterGlobal.RTwitterConsumerKey, TwitterGlobal.RTwitterConsumerSecret);
            }

            return null;
        }

        /// <summary>
        /// Each call builds a new validator, so callers share no validator state.
        /// </summary>
        public static IOAuthTokenValidator GetValidator(string type)
        {
            switch (type)
            {
                case "linkedin":
                    return new LinkedInTokenValidator(LinkedInGlobal.RConsumerKey, LinkedInGlobal.RConsumerSecret);
                case "twitter":
                    return new TwitterTokenValidator(TwitterGlobal.RTwitterConsumerKey, TwitterGlobal.RTwitterConsumerSecret);
            }

            return null;
        }

        private static LinkedInSocialManager _linkedInManager;
    }
}
