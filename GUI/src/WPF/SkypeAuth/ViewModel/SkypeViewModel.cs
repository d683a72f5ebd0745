/*
 * Base view model shared by the Skype authorization views. It captures the buddy's name, request
 * message and avatar at construction and builds a multi-line profile text on demand. Each read of
 * Info re-reads the buddy's current birthday, gender and location, while the name, message and
 * avatar stay as captured.
 */
using System;
using System.Drawing;
using System.Windows.Media.Imaging;
using CommunicationProviders.Providers.Skype;
using PelnoTro.Resources;
using PelnoTro.UI;
using Locale;
using ElleLia.Providers;
using ImageConverter = PelnoTro.UI.ImageConverter;

namespace GUI.WPF.SkypeAuth.ViewModel
{
    public class SkypeViewModel
    {
        protected string _login;
        protected SkypeBuddy _buddy;
        protected BitmapImage _avatar;
        protected string _requestMessage;

        public SkypeBuddy Buddy
        {
            get { return _buddy; }
        }

        public BitmapImage Avatar
        {
            get { return _avatar; }
        }

        public string RequestMessage
        {
            get { return _requestMessage; }
        }

        public string Info
        {
            get
            {
                string res = string.Empty;

                // Info always starts with the username line. Each further field adds a newline and
                // a "label : value" line only when present; for example, a buddy with only a
                // location gives two lines.
                res = string.Format("{0} : {1}", Localization.GetString("UI_LM_USERNAME"), _login);
                if (_buddy.Birthday != null)
                {
                    // In this custom format the slashes are replaced by the current culture's date
                    // separator.
                    res = string.Format("{0}{1}{2} : {3}", res, Environment.NewLine, Localization.GetString("UI_BIRTHDAY"), _buddy.Birthday.Value.ToString("MM/dd/yyyy"));
                    res = string.Format("{0}{1}{2} : {3}", res, Environment.NewLine, Localization.GetString("UI_AGE"), CalculateAge(_buddy.Birthday.Value));
                }

                if (_buddy.Gender != Gender.Unknown)
                {
                    // Gender is shown as the enum member's name, not as a localized word.
                    res = string.Format("{0}{1}{2} : {3}", res, Environment.NewLine, Localization.GetString("UI_GENDER"), _buddy.Gender.ToString());
                }
                if (!string.IsNullOrEmpty(_buddy.Location))
                {
                    res = string.Format("{0}{1}{2} : {3}", res, Environment.NewLine, Localization.GetString("UI_LOCATION"), _buddy.Location);
                }

                return res;
            }
        }


        public SkypeViewModel(SkypeBuddy buddy)
        {
            _buddy = buddy;
            _login = buddy.Name;
            // A missing request message becomes empty text. The buddy itself must not be null,
            // since its Name is read first.
            _requestMessage = buddy.RequestMessage ?? string.Empty;


            // Without an avatar, the stock male user image from ResourceMap is converted instead.
            if (buddy.Avatar == null)
            {
                Bitmap avatar = ResourceMap.RUserMale;
                _avatar = ImageConverter.Convert(avatar);
            }
            else
            {
                _avatar = ImageConverter.Convert(buddy.Avatar);
            }
        }

        protected int CalculateAge(DateTime birthday)
        {
            int age;
            age = DateTime.Today.Year - birthday.Year;
            // Subtracts one year when this year's birthday has not come yet. For someone born in
            // June and checked in March 24 calendar years later, the year difference is 24, but
            // today minus 24 years still falls before the birthday, so the age is 23.
            if (birthday > DateTime.Today.AddYears(-age))
            {
                age--;
            }

            return age;
        }
    }
}
