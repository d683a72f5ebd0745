namespace ElleLia.SocialMedia.Twitter
{
    /// <summary>
    /// A tweet in the timeline.
    /// </summary>
    public class TwitterPost : SocialPost
    {
        public bool IsFavorited { get; set; }

        public bool IsTruncated { get; set; }

        public bool IsRetweeted { get; set; }

        public long InReplyToTweet { get; set; }

        public long InReplyToUserId { get; set; }

        public string InReplyToScreenName { get; set; }
    }
}
