namespace ElleLia.SocialMedia.Facebook
{
    // should be zero based
    public enum FacebookPrivacy
    {
        //
        // Summary:
        //     Everyone can view this post
        EVERYONE,
        //
        // Summary:
        //     Only people who friends can view this post
        ALL_FRIENDS,
        //
        // Summary:
        //     Friends and friends of friends can view this post
        FRIENDS_OF_FRIENDS,
        //
        // Summary:
        //     Custom privacy
        CUSTOM,
        //
        // Summary:
        //     Self
        SELF
    }
}
