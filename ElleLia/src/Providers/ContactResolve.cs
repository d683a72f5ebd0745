/*
 * Holds a contact's id, display name and remote address. The constructors chain from fewest to
 * most arguments, so anything not passed keeps the defaults set by the parameterless one.
 */
namespace ElleLia.Providers
{
    public class ContactResolve
    {
        public ContactResolve()
        {
            // -1 marks a contact with no id. For example, new ContactResolve(name) ends with
            // ContactId -1 and an empty RemoteAddress.
            this.ContactId = -1;
            this.DisplayName = string.Empty;
            this.RemoteAddress = string.Empty;
        }

        public ContactResolve(string displayName) : this()
        {
            this.DisplayName = displayName;
        }

        public ContactResolve(string displayName, long contactId) : this(displayName)
        {
            this.ContactId = contactId;
        }

        public ContactResolve(string dispayName, string remouteName, long contactId) : this(dispayName, contactId)
        {
            this.RemoteAddress = remouteName;
        }

        public long ContactId { get; private set; }

        public string DisplayName { get; private set; }

        public string RemoteAddress { get; set; }
    }
}
