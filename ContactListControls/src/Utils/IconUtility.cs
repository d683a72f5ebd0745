using ElleLia.Enums;

namespace ContactListControls.Utils
{
    /// <summary>
    /// Icons (WPF pack URIs of the client) for the file transfers of a network.
    /// </summary>
    public static class IconUtility
    {
        private const string RIcons = "pack://application:,,,/Komnicator;component/Icons/";

        public static string GetFileTransferImageString(BuddyType buddyType, bool isDownload)
        {
            switch (buddyType)
            {
                case BuddyType.SKYPE:
                    return RIcons + "Skype_Online.png";
                case BuddyType.GoogleTalk:
                    return RIcons + "gtalk_16_online.png";
                case BuddyType.Facebook:
                    return RIcons + "Facebook_16X16.png";
                case BuddyType.AIM:
                    return RIcons + "aim___online.png";
                case BuddyType.NOVELL:
                    return RIcons + "nm_online.png";
                case BuddyType.SIP:
                    return RIcons + "sip_online.png";
                case BuddyType.Dropbox:
                    return RIcons + "dropbox.png";
                default:
                    return RIcons + "XMPP_Online.png";
            }
        }

        /// <summary>
        /// An encrypted transfer shows the lock instead of the network.
        /// </summary>
        public static string GetSecurityFileTransferImageString(BuddyType buddyType, bool isDownload)
        {
            return RIcons + "lock_small.png";
        }
    }
}
