/*
 * Holds one person's identity and profile strings, builds a profile picture address from Id, and
 * stores the downloaded avatar bytes. Each time those bytes are set, it raises PropertyChanged
 * named "Avatar" so bound views can redraw. Nothing links Avatar to AvatarLink, so whatever
 * fetches the picture must assign it.
 */
using System.ComponentModel;
using System.Drawing.Imaging;

namespace ElleLia.SocialMedia.Facebook.FacebookObjects
{
    public class FacebookUser : INotifyPropertyChanged
    {

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// When there are no subscribers the event is null and nothing is raised, so setting Avatar
        /// before any view binds is harmless.
        /// </summary>
        private void PropertyChangedHandler(string property)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }

        public string Name { get; set; }
        public string Id { get; set; }
        public string BuddyName { get; set; }
        public string ProfileLink { get; set; }
        public string AvatarLink
        {
            // Built fresh on every read from the current Id, with the type fixed to square; an Id
            // of 42 yields an address ending 42/picture?type=square.
            get
            {
                // http://developers.facebook.com/docs/reference/api/
                //  To access the profile picture of a person, simply make the following GET call 
                //  https://graph.facebook.com/USER_ID/picture
                //  for the default picture square.
                // If you want to specify a different type, simply use the URL https://graph.facebook.com/USER_ID/picture?type=small
                //  The different type can be small, normal, square, large
                // http://developers.facebook.com/docs/reference/api/user/#pictures
                //  https://graph.facebook.com/{0}/picture?type={1}
                return string.Format("https://graph.facebook.com/{0}/picture?type={1}",Id, "square");
            }
        }
        private byte[] _avatar;
        public byte[] Avatar
        {
            get { return _avatar; }
            // Raises the notice on every assignment, even when the same array or null is set
            // again.
            set
            {
                _avatar = value;
                PropertyChangedHandler("Avatar");
            }
        }
    }
}
