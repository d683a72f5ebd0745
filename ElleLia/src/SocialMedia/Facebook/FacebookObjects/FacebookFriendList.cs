/*
 * Friend-list data whose fields start as empty strings, so a fresh instance returns empty rather
 * than null for each property. The setters store any value, including null.
 */
namespace ElleLia.SocialMedia.Facebook.FacebookObjects
{
    // Refer to facebook API documentation

    /// <summary>
    /// Facebook friend list.
    /// </summary>
    public class FacebookFriendList
    {   
        public string Id { get { return _id; } set { _id = value; } }

        public string Name { get { return _name; } set { _name = value; } }

        public string ListType { get { return _listType; } set { _listType = value; } }

        public string Owner { get { return _owner; } set { _owner = value; } }

        private string _id = string.Empty;

        private string _name = string.Empty;

        private string _listType = string.Empty;

        private string _owner = string.Empty;
       
    }
}
