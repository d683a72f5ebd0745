/*
 * GetRepresentation returns a plain object; UpdateText and UpdateDate take no arguments.
 */
namespace ElleLia.SocialMedia
{
    public interface IGuiPostRepresenter
    {
        object GetRepresentation();
        void UpdateText();
        void UpdateDate();
    }
}
