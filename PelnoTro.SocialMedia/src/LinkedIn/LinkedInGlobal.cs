/*
 * Gives callers the app's consumer key and secret, decrypting each stored value with a shared
 * salt; the static constructor's license check must pass first.
 */
using ElleLia.Security;
using System.ComponentModel;

namespace PelnoTro.SocialMedia.LinkedIn
{
    [LicenseProvider(typeof(GtkLicenseProvider))]
    static class LinkedInGlobal
    {
        private const string RConsumerKeyRaw = "ENCRYPTED_CONSUMER_KEY_PLACEHOLDER";
        private const string RConsumerSecretRaw = "ENCRYPTED_CONSUMER_SECRET_PLACEHOLDER";
        private const string RSalt = "SALT_PLACEHOLDER";

        /// <summary>
        /// Runs once before first use; a failed license check throws and leaves the type unusable.
        /// </summary>
        static LinkedInGlobal()
        {
            LicenseManager.Validate(typeof(LinkedInGlobal));
        }

        public static string RConsumerKey
        { get
            {
                // Decrypts on every read; the result is not cached.
                return CryptWorks.RijndaelDecrypt(RConsumerKeyRaw, RSalt);
            }
        }

        public static string RConsumerSecret
        {
            get
            {
                return CryptWorks.RijndaelDecrypt(RConsumerSecretRaw, RSalt);
            }
        }
    }
}
