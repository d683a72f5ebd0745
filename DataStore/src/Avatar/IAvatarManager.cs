/*
 * Declares fetching a buddy's avatar bytes for a chat, and storing new avatar bytes for a buddy.
 */
using ElleLia.Enums;

namespace DataStore.Avatar
{

    public interface IAvatarManager
    {
        byte[] GetAvatarForChat(long contactId, string buddyName, BuddyType buddyType);
        void StoreBuddyAvatar(string buddyName, BuddyType buddyType, byte[] newAvatarData);

    }
}
