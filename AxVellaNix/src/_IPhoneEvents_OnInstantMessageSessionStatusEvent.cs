/*
 * Groups an instant message session status notification: the session, the message it concerns and
 * the new status. The constructor stores each argument unchanged in a public field, which handlers
 * read directly.
 */
using VellaNix;

namespace AxVellaNix
{
    public class _IPhoneEvents_OnInstantMessageSessionStatusEvent
    {
        public IInstantMessageSession instantMessageSession;
        public InstantMessage instantMessage;
        public EInstantMessageSessionStatus status;

        public _IPhoneEvents_OnInstantMessageSessionStatusEvent(IInstantMessageSession instantMessageSession, InstantMessage instantMessage, EInstantMessageSessionStatus status)
        {
            this.instantMessageSession = instantMessageSession;
            this.instantMessage = instantMessage;
            this.status = status;
        }
    }
}
