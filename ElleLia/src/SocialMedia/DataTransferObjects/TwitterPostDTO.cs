using System;

namespace ElleLia.SocialMedia.DataTransferObjects
{
    /// <summary>
    /// Twitter post DTO
    /// </summary>
    public class TwitterPostDTO : ISocialMediaDTO
    {
        /// <summary>
        /// Display name (screen name/login)
        /// </summary>
        public string PostDisplayName { get; set; }

        /// <summary>
        /// Time of tweet
        /// </summary>
        public DateTime PostTime { get; set; }

        /// <summary>
        /// Twit text
        /// </summary>
        public string Text { get; set; }
    }
}
