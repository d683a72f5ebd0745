/*
 * Maps a buddy's protocol type to the file name of its icon, as an extension method on BuddyType.
 * buddyId is read only for XMPP buddies.
 */
using ElleLia.Common;

namespace ElleLia.Enums
{
    public static class ProtocolIconName
    {
        public static string GetCurrentProtocolIconName(this BuddyType buddyType, string buddyId)
        {
            switch (buddyType)
            {
                case BuddyType.AIM:
                    return "aim.png";
                case BuddyType.NOVELL:
                    return "novell.png";
                case BuddyType.ICQ:
                    return "icq_online.png";
                case BuddyType.GoogleTalk:
                    return "gtalk_16_online.png";
                case BuddyType.Facebook:
                    return "Facebook_16X16.png";
                case BuddyType.Twitter:
                    return "twitter_online.png";
                case BuddyType.Lync:
                    return "Lync.png";

                case BuddyType.XMPP:
                    // XMPP buddies are reclassified from their id by XmppDomainNames. Google Talk
                    // and Facebook results reuse those protocols' icons, and anything else gets
                    // the generic XMPP icon.
                    switch (XmppDomainNames.GetSubXmppBuddyType(BuddyType.XMPP, buddyId))
                    {
                        case BuddyType.GoogleTalk:
                            return "gtalk_16_online.png";
                        case BuddyType.Facebook:
                            return "Facebook_16X16.png";
                    }
                    return "XMPP_Online.png";
                // Any type not listed above falls back to the group chat icon.
                default:
                    return "group_chat_16x16.png";
            }

        }
    }
}
