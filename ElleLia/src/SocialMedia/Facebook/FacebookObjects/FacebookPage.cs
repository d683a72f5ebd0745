/*
 * Page data in which every field gets a starting value: strings empty, counts zero, flags false
 * and Perms a new list, so reading a fresh instance gives no null. The properties are plain
 * get/set pairs over these fields with no checks, so the setters can still store null.
 */
using System.Collections.Generic;

namespace ElleLia.SocialMedia.Facebook.FacebookObjects
{
    /// <summary>
    /// Facebook page.
    /// </summary>
    public class FacebookPage
    {
        private bool _canPost = false;

        private string _id = string.Empty;

        /// <summary>
        /// Each instance gets its own list; assigning Perms replaces the list rather than copying
        /// into it.
        /// </summary>
        private List<string> _perms = new List<string>();
        
        private string _about = string.Empty;

        private string _category = string.Empty;

        private bool _isPublished = false;

        /// <summary>
        /// The counts are uint, so a negative value cannot be stored.
        /// </summary>
        private uint _newLikeCount = 0;

        private string _promotionIneligibleReason = string.Empty;

        private uint _talkingAboutCount = 0;

        private uint _unreadMessageCount = 0;

        private uint _unreadNotifCount = 0;

        private uint _unseenMessageCount = 0;

        private string _username = string.Empty;

        private string _website = string.Empty;

        private uint _wereHereCount = 0;

        private string _name = string.Empty;

        private string _link = string.Empty;

        private string _errorText = string.Empty;

        private string _accesToken = string.Empty;

        public string AccesToken { get { return _accesToken; } set { _accesToken = value; } }

        public List<string> Perms { get { return _perms; } set { _perms = value; } }

        public string About { get { return _about; } set { _about = value; } }

        public bool CanPost { get { return _canPost; } set { _canPost = value; } }

        public string Category { get { return _category; } set { _category = value; } }

        /// <summary>
        /// IsPublisher reads and writes _isPublished.
        /// </summary>
        public bool IsPublisher { get { return _isPublished; } set { _isPublished = value; } }

        public uint NewLikeCount { get { return _newLikeCount; } set { _newLikeCount = value; } }

        public string PromotionIneligibleReason { get { return _promotionIneligibleReason; } set { _promotionIneligibleReason = value; } }

        public uint TalkingAboutCount { get { return _talkingAboutCount; } set { _talkingAboutCount = value; } }

        public uint UnreadMessageCount { get { return _unreadMessageCount; } set { _unreadMessageCount = value; } }

        public uint UnreadNotifCount { get { return _unreadNotifCount; } set { _unreadNotifCount = value; } }

        public uint UnseenMessageCount { get { return _unseenMessageCount; } set { _unseenMessageCount = value; } }

        public string Username { get { return _username; } set { _username = value; } }

        public string Website { get { return _website; } set { _website = value; } }

        public uint WereHereCount { get { return _wereHereCount; } set { _wereHereCount = value; } }

        public string Id { get { return _id; } set { _id = value; } }

        public string Name { get { return _name; } set { _name = value; } }

        public string Link { get { return _link; } set { _link = value; } }

        /// <summary>
        /// ErrorText starts empty, which is how a page without error text reads.
        /// </summary>
        public string ErrorText { get { return _errorText; } set { _errorText = value; } }

    }
}
