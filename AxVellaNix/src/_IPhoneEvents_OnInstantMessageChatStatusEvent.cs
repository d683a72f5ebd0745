/*
 * Pairs an instant message session with its composing message state, so handlers learn the chat
 * status of that session from one argument object.
 */
using VellaNix;

namespace AxVellaNix
{
    public class _IPhoneEvents_OnInstantMessageChatStatusEvent
    {
        public IInstantMessageSession instantMessageSession;
        public EComposingMessageState status;

        public _IPhoneEvents_OnInstantMessageChatStatusEvent(IInstantMessageSession instantMessageSession, EComposingMessageState status)
        {
            this.instantMessageSession = instantMessageSession;
            this.status = status;
        }
    }
}
