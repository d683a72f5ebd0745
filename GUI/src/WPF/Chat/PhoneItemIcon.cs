/*
 * Maps a buddy type to a 16 by 16 Image for chat lists. Each bitmap is loaded on first use, frozen
 * and kept in a static field, while a new Image element wrapping it is built on every call,
 * because a WPF element can have only one visual parent. Buddy types without a case get null.
 */
using GUI.WPF.AccountPresenter;
using System.Windows.Controls;
using System.Windows.Media.Imaging;


namespace GUI.WPF.Chat
{
    public class PhoneItemIcon
    {
        /// <summary>
        /// These static caches are each null until their buddy type is first requested, and they
        /// are then reused by every later Image of that type.
        /// </summary>
        private static BitmapImage _sipIcon;
        private static BitmapImage _skypeIcon;
        private static BitmapImage _homeIcon;
        private static BitmapImage _officeIcon;
        private static BitmapImage _otherIcon;
        private static BitmapImage _mobileIcon;

        public static Image ImageIcon(ElleLia.Enums.BuddyType buddy)
        {
            switch (buddy)
            {
                case ElleLia.Enums.BuddyType.SIP:
                    return SipBuddy;
                case ElleLia.Enums.BuddyType.SKYPE:
                    return SkypeBuddy;
                case ElleLia.Enums.BuddyType.HomePhone:
                    return HomeBuddy;
                case ElleLia.Enums.BuddyType.OfficePhone:
                    return OfficeBuddy;
                case ElleLia.Enums.BuddyType.MobilePhone:
                    return MobileBuddy;
                case ElleLia.Enums.BuddyType.OtherPhone:
                    return OtherBuddy;
            }
            // BuddyType values without a case, including any unnamed enum value, fall through to
            // null, so callers must handle a missing icon.
            return null;
        }

        /// <summary>
        /// The SIP icon is loaded from SipPresenter.Online rather than from a fixed pack URI like
        /// the other types.
        /// </summary>
        private static Image SipBuddy => new Image
        {
            Source = _sipIcon ?? (_sipIcon = GetBitmapImage(SipPresenter.Online)),
            Width = 16,
            Height = 16
        };

        private static Image SkypeBuddy => new Image
        {
            Source = _skypeIcon ?? (_skypeIcon = GetBitmapImage("pack://application:,,,/Resources/Online16.ico")),
            Width = 16,
            Height = 16
        };

        private static Image HomeBuddy => new Image
        {
            Source = _homeIcon ?? (_homeIcon = GetBitmapImage("pack://application:,,,/Resources/Users4_16.png")),
            Width = 16,
            Height = 16
        };

        private static Image OfficeBuddy => new Image
        {
            Source = _officeIcon ?? (_officeIcon = GetBitmapImage("pack://application:,,,/Resources/Telephone16.png")),
            Width = 16,
            Height = 16
        };

        private static Image OtherBuddy => new Image
        {
            Source = _otherIcon ?? (_otherIcon = GetBitmapImage("pack://application:,,,/Resources/User16.png")),
            Width = 16,
            Height = 16
        };

        private static Image MobileBuddy => new Image
        {
            Source = _mobileIcon ?? (_mobileIcon = GetBitmapImage("pack://application:,,,/Resources/User-Female16.png")),
            Width = 16,
            Height = 16
        };

        /// <summary>
        /// Freezing makes the bitmap read-only, which lets one cached instance serve every Image
        /// and be used from threads other than the one that created it. The URI may be relative or
        /// absolute.
        /// </summary>
        public static BitmapImage GetBitmapImage(string url)
        {
            var biggity = new BitmapImage(new System.Uri(url, System.UriKind.RelativeOrAbsolute));
            biggity.Freeze();
            return biggity;
        }
    }
}
