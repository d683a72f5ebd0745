using System;

namespace ElleLia.SocialMedia.Facebook.FacebookObjects
{
    public class FacebookNotification
    {
        /// <summary>
        /// Gets or sets post info.
        /// </summary>
        public FacebookPost PostInfo { get; set; }

        /// <summary>
        /// Gets or sets unread.
        /// </summary>
        public int Unread { get; set; }

        /// <summary>
        /// Gets or sets notification's reciever.
        /// </summary>
        public FacebookUser To { get; set; }

        /// <summary>
        /// Gets or sets notification title.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Gets or sets who initiated a notification.
        /// </summary>
        public FacebookUser From { get; set; }

        /// <summary>
        /// Gets or sets when a notification is created.
        /// </summary>
        public DateTime CreatedTime { get; set; }

        /// <summary>
        /// Gets or sets when a notification is updated.
        /// </summary>
        public DateTime UpdatedTime { get; set; }

        /// <summary>
        /// Gets or sets link to facebook notification.
        /// </summary>
        public string NotificationLink { get; set; }
    }
}
