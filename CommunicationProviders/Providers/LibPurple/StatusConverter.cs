using ElleLia.Enums;
using LibPurpleObject;

namespace CommunicationProviders.Providers.LibPurple
{
    /// <summary>libpurple's status primitives against the client's buddy statuses.</summary>
    internal static class StatusConverter
    {
        public static EnuBuddyStatus ToBuddyStatus(PurpleStatusPrimitive status)
        {
            switch (status)
            {
                case PurpleStatusPrimitive.PURPLE_STATUS_AVAILABLE:
                case PurpleStatusPrimitive.PURPLE_STATUS_MOBILE:
                case PurpleStatusPrimitive.PURPLE_STATUS_TUNE:
                case PurpleStatusPrimitive.PURPLE_STATUS_MOOD:
                    return EnuBuddyStatus.ONLINE;
                case PurpleStatusPrimitive.PURPLE_STATUS_AWAY:
                    return EnuBuddyStatus.AWAY;
                case PurpleStatusPrimitive.PURPLE_STATUS_EXTENDED_AWAY:
                    return EnuBuddyStatus.NOTAVAILABLE;
                case PurpleStatusPrimitive.PURPLE_STATUS_UNAVAILABLE:
                    return EnuBuddyStatus.DND;
                case PurpleStatusPrimitive.PURPLE_STATUS_INVISIBLE:
                    return EnuBuddyStatus.INVISIBLE;
                default:
                    return EnuBuddyStatus.OFFLINE;
            }
        }

        public static PurpleStatusPrimitive ToPrimitive(EnuBuddyStatus status)
        {
            switch (status)
            {
                case EnuBuddyStatus.ONLINE:
                    return PurpleStatusPrimitive.PURPLE_STATUS_AVAILABLE;
                case EnuBuddyStatus.AWAY:
                    return PurpleStatusPrimitive.PURPLE_STATUS_AWAY;
                case EnuBuddyStatus.NOTAVAILABLE:
                    return PurpleStatusPrimitive.PURPLE_STATUS_EXTENDED_AWAY;
                case EnuBuddyStatus.TALKING:
                case EnuBuddyStatus.BUSY:
                case EnuBuddyStatus.DND:
                    return PurpleStatusPrimitive.PURPLE_STATUS_UNAVAILABLE;
                case EnuBuddyStatus.INVISIBLE:
                    return PurpleStatusPrimitive.PURPLE_STATUS_INVISIBLE;
                default:
                    return PurpleStatusPrimitive.PURPLE_STATUS_OFFLINE;
            }
        }
    }
}
