/*
 * Base person record for any network: identity and link strings plus avatar bytes. Every
 * assignment of the bytes raises PropertyChanged named "Avatar" so a bound view can reload the
 * picture.
 */
using System.ComponentModel;

namespace ElleLia.SocialMedia
{
    public class SocialUser : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public string Id { get; set; }

        private byte[] _avatar;
        public byte[] Avatar
        {
            get { return _avatar; }
            set
            {
                _avatar = value;
                PropertyChangedHandler("Avatar");
            }
        }
        public string AvatarUrl { get; set; }
        public string BuddyName { get; set; }
        /// <summary>
        /// Virtual, so a subclass may compute the name, and ToString then prints the overriding
        /// value.
        /// </summary>
        public virtual string FullName { get; set; }
        public string ProfileUrl { get; set; }

        public override string ToString()
        {
            // GetType gives the runtime class, so subclass instances print their own type name.
            return $"[Id={Id};BuddyName={BuddyName},FullName={FullName};Type={GetType()}]";
        }
        private void PropertyChangedHandler(string property)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
    }
}
