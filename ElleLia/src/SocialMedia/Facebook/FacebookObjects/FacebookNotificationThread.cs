using System.Collections.Generic;

namespace ElleLia.SocialMedia.Facebook.FacebookObjects
{
    /// <summary>
    /// Facebook notification's thread.
    /// </summary>
    public class FacebookNotificationThread
    {
        /// <summary>
        /// Gets or sets notifications.
        /// </summary>
        public List<FacebookNotification> Notifications { get; set; }

        /// <summary>
        /// Gets or sets str id.
        /// </summary>
        public string StrId { get; set; }

        /// <summary>
        /// Gets or sets next link.
        /// </summary>
        public string NextLink { get; set; }

        /// <summary>
        /// Gets or sets previous link.
        /// </summary>
        public string PreviousLink { get; set; }

        /// <summary>
        /// Gets or sets summary.
        /// </summary>
        public FacebookNotificationSummary Summary { get; set; }
    }
}
