/*
 * People resource data. The constructor creates the links object, so _links is not null after
 * construction. The links point to contacts, groups, memberships, privacy relationships, presence
 * subscriptions, search and subscribed contacts, and private setters leave callers read-only
 * access.
 */
namespace LyncWrapper.JSON
{
    public class People
    {
        public People()
        {
            _links = new PeopleLinks();
        }

        public PeopleLinks _links { get; private set; }
    }

    public class PeopleLinks
    {
        public HREF self { get; private set; }
        public HREF myContactsAndGroupsSubscription { get; private set; }
        public HREF myContacts { get; private set; }
        public HREF myGroupMemberships { get; private set; }
        public HREF myGroups { get; private set; }
        public HREF myPrivacyRelationships { get; private set; }
        public HREF presenceSubscriptionMemberships { get; private set; }
        public HREF presenceSubscriptions { get; private set; }
        public HREF search { get; private set; }
        public HREF subscribedContacts { get; private set; }
    }
}
