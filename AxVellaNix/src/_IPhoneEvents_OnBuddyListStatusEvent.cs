/*
 * Holds a buddy list and its status from a buddy list notification as one argument object for
 * handlers.
 */
using VellaNix;

namespace AxVellaNix
{
    public class _IPhoneEvents_OnBuddyListStatusEvent
    {
        public BuddyList buddies;
        public EBuddyListStatus status;

        public _IPhoneEvents_OnBuddyListStatusEvent(BuddyList buddies, EBuddyListStatus status)
        {
            this.buddies = buddies;
            this.status = status;
        }
    }
}
