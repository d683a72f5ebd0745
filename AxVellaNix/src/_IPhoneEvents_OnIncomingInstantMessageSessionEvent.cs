/*
 * Wraps the instant message session from an incoming-session notification in one object that the
 * multicaster passes to handlers.
 */
using VellaNix;

namespace AxVellaNix
{
    public class _IPhoneEvents_OnIncomingInstantMessageSessionEvent
    {
        public IInstantMessageSession instantMessageSession;

        public _IPhoneEvents_OnIncomingInstantMessageSessionEvent(IInstantMessageSession instantMessageSession)
        {
            this.instantMessageSession = instantMessageSession;
        }
    }
}
