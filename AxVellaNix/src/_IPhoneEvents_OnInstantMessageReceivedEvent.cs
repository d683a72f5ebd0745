/*
 * Holds an instant message and the session it arrived on, both stored unchanged, so a message
 * received notification reaches handlers as one object.
 */
using VellaNix;

namespace AxVellaNix
{
    public class _IPhoneEvents_OnInstantMessageReceivedEvent
    {
        public IInstantMessageSession instantMessageSession;
        public InstantMessage instantMessage;

        public _IPhoneEvents_OnInstantMessageReceivedEvent(IInstantMessageSession instantMessageSession, InstantMessage instantMessage)
        {
            this.instantMessageSession = instantMessageSession;
            this.instantMessage = instantMessage;
        }
    }
}
