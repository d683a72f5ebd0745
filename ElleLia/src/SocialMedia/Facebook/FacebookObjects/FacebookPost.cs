namespace ElleLia.SocialMedia.Facebook.FacebookObjects
{
    /// <summary>
    /// A post of the Facebook timeline.
    /// </summary>
    public class FacebookPost : SocialPost
    {
        public FacebookLikes Likes { get; set; }

        public bool CanLike { get; set; }
    }
}
