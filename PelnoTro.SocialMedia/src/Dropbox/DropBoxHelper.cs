using System;

namespace PelnoTro.SocialMedia.Dropbox
{
    public static class DropBoxHelper
    {
        /// <summary>
        /// True for an absolute web address on a Dropbox host (dropbox.com, dropboxusercontent.com
        /// and their subdomains).
        /// </summary>
        public static bool IsDropBoxLink(string link)
        {
            Uri uri;
            if (!Uri.TryCreate(link.Trim(), UriKind.Absolute, out uri) || (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps))
            {
                return false;
            }

            var host = uri.Host.ToLowerInvariant();
            return host == "dropbox.com" || host.EndsWith(".dropbox.com")
                || host == "dropboxusercontent.com" || host.EndsWith(".dropboxusercontent.com");
        }
    }
}
