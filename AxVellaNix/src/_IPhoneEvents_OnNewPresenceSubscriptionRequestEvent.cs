/*
 * Bundles a new presence subscription request: the buddy, the buddy manager, the exists flag and
 * the request itself. All four are stored as given and exposed to handlers as public fields.
 */
using VellaNix;

namespace AxVellaNix
{
    public class _IPhoneEvents_OnNewPresenceSubscriptionRequestEvent
    {
        public IBuddy buddy;
        public IBuddyManager buddyManager;
        public bool exists;
        public ISubscriptionRequest value;

        public _IPhoneEvents_OnNewPresenceSubscriptionRequestEvent(IBuddy buddy, IBuddyManager buddyManager, bool exists, ISubscriptionRequest value)
        {
            this.buddy = buddy;
            this.buddyManager = buddyManager;
            this.exists = exists;
            this.value = value;
        }
    }
}
