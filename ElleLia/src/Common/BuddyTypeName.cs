/*
 * String names for three buddy types, held in assignable static fields.
 */
namespace ElleLia.Common
{
    public static class BuddyTypeName
    {
        public static string Facebook = "FACEBOOK";
        public static string GoogleTalk = "GOOGLETALK";
        public static string Vkontakte = "VKONTAKTE";
    }
}
