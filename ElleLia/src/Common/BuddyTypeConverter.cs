/*
 * Maps buddy types and statuses between enums. An XMPP buddy whose name is on a Google domain is
 * reclassified as GoogleTalk, and every other type passes through unchanged. Statuses are mapped
 * name for name, with OFFLINE as the fallback.
 */
using ElleLia.Enums;

namespace ElleLia.Common
{
    public static class BuddyTypeConverter
    {
        public static BuddyType SetUpBuddyType(BuddyType type, string name)
        {
            if (type != BuddyType.XMPP)
            {
                return type;
            }

            return ConvertXmppBuddyType(type, name);
        }

        private static BuddyType ConvertXmppBuddyType(BuddyType type, string name)
        {
            if (XmppDomainNames.IsGoogle(name))
            {
                return BuddyType.GoogleTalk;
            }

            return type;
        }

        /// <summary>
        /// Each listed status maps to the BuddyStatus member of the same name. Any value outside
        /// the listed cases becomes OFFLINE.
        /// </summary>
        public static BuddyStatus ToBuddyStatusFromEnuBuddyStatus(EnuBuddyStatus status)
        {
            switch (status)
            {
                case EnuBuddyStatus.ONLINE:
                    return BuddyStatus.ONLINE;
                case EnuBuddyStatus.AWAY:
                    return BuddyStatus.AWAY;
                case EnuBuddyStatus.BUSY:
                    return BuddyStatus.BUSY;
                case EnuBuddyStatus.DND:
                    return BuddyStatus.DND;
                case EnuBuddyStatus.TALKING:
                    return BuddyStatus.TALKING;
                case EnuBuddyStatus.OFFLINE:
                    return BuddyStatus.OFFLINE;
                case EnuBuddyStatus.NOTAVAILABLE:
                    return BuddyStatus.NOTAVAILABLE;
                default:
                    return BuddyStatus.OFFLINE;
            }
        }

        /// <summary>
        /// Returns the numeric underlying value of the mapped BuddyStatus, so unknown input yields
        /// the value of OFFLINE.
        /// </summary>
        public static long ToInt64FromEnuBuddyStatus(EnuBuddyStatus status)
        {
            return (long)ToBuddyStatusFromEnuBuddyStatus(status);
        }
    }
}
