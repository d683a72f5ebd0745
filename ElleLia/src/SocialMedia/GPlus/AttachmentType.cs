/*
 * Attachment kinds for posts; Unknown is zero and so the default value.
 */
namespace ElleLia.SocialMedia.GPlus
{
    public enum AttachmentType
    {
        Unknown,
        Photo,
        Album,
        Video,
        Article,
        Hangout,
        Review
    }
}
