/*
 * Names of the localized strings (Locale) that the timeline menus show.
 */
namespace PelnoTro.Resources
{
    public static class String
    {
        public const string MenuItemCopy = "Copy";
        public const string MenuItemDelete = "MenuItemDelete";
        public const string MenuItemUnlike = "MenuItemUnlike";
        public const string LikeThis = "LikeThis";
    }
}
