/*
 * Holds an instant message session and the reason it closed, both stored as given, so a session
 * closed notification reaches handlers in one argument object.
 */
using VellaNix;

namespace AxVellaNix
{
    public class _IPhoneEvents_OnInstantMessageSessionClosedEvent
    {
        public IInstantMessageSession instantMessageSession;
        public EInstantMessageSessionCloseReason reason;

        public _IPhoneEvents_OnInstantMessageSessionClosedEvent(IInstantMessageSession instantMessageSession, EInstantMessageSessionCloseReason reason)
        {
            this.instantMessageSession = instantMessageSession;
            this.reason = reason;
        }
    }
}
