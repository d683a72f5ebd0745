using System;

namespace ElleLia.SocialMedia.Facebook.FacebookObjects
{
    /// <summary>
    /// Facebook notification summary.
    /// </summary>
    public class FacebookNotificationSummary
    {
        /// <summary>
        /// Gets or sets unseen count.
        /// </summary>
        public int UnseenCount { get; set; }

        /// <summary>
        /// Gets or sets update date.
        /// </summary>
        public DateTime UpdateDate { get; set; }
    }
}
