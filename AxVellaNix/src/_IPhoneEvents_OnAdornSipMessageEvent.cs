/*
 * Holds a SIP message and its type from the adorn-SIP-message notification, so handlers receive
 * both in a single argument object.
 */
using VellaNix;

namespace AxVellaNix
{
    public class _IPhoneEvents_OnAdornSipMessageEvent
    {
        public ISipMessage sipMessage;
        public ESipMessageType sipMessageType;

        public _IPhoneEvents_OnAdornSipMessageEvent(ISipMessage sipMessage, ESipMessageType sipMessageType)
        {
            this.sipMessage = sipMessage;
            this.sipMessageType = sipMessageType;
        }
    }
}
