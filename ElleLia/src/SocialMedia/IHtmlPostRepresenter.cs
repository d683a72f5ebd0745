/*
 * Turns a given SocialPost into an HTML string representation.
 */
namespace ElleLia.SocialMedia
{
    public interface IHtmlPostRepresenter
    {
        string GetHtmlRepresentation(SocialPost post);
    }
}
