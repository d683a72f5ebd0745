/*
 * Carries one resolution result: contact Id, display name, category title, the remote address that
 * was resolved and an online flag, all set by the constructors and read-only outside the class.
 */
namespace DataStore.Operations.NameResolving
{
    public class ResolvedContactInfo
    {
        public long ContactID { get; private set; }
        public string DisplayName { get; private set; }
        public string CategoryName { get; private set; }
        public bool IsOnline { get; private set; }
        public string RemoteAddress { get; private set; }

        /// <summary>
        /// Leaves RemoteAddress null; IsOnline defaults to false.
        /// </summary>
        public ResolvedContactInfo(long Id, string displayName, string categoryName, bool isOnline = false)
        {
            ContactID = Id;
            DisplayName = displayName;
            CategoryName = categoryName;

            IsOnline = isOnline;
        }

        public ResolvedContactInfo(long Id, string displayName, string categoryName, string remoteAddress, bool isOnline = false)
            : this(Id, displayName, categoryName, isOnline)
        {
            RemoteAddress = remoteAddress;
        }
    }
}
