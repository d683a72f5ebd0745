/*
 * Bundles a buddy presence change: the presence list, the buddy and its buddy manager. Each is
 * stored unchanged in a public field that handlers read directly.
 */
using VellaNix;

namespace AxVellaNix
{
    public class _IPhoneEvents_OnBuddyPresenceChangedEvent
    {
        public IPresenceList presences;
        public IBuddy buddy;
        public IBuddyManager buddyManager;

        public _IPhoneEvents_OnBuddyPresenceChangedEvent(IPresenceList presences, IBuddy buddy, IBuddyManager buddyManager)
        {
            this.presences = presences;
            this.buddy = buddy;
            this.buddyManager = buddyManager;
        }
    }
}
