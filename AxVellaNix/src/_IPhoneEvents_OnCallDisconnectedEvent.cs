/*
 * Holds the call, the disconnect reason and the SIP signal of a disconnect notification, so
 * handlers receive all three in one argument object.
 */
using VellaNix;

namespace AxVellaNix
{
    public class _IPhoneEvents_OnCallDisconnectedEvent
    {
        public ICall call;
        public EDisconnectReason reason;
        public ISipSignal sip;

        public _IPhoneEvents_OnCallDisconnectedEvent(ICall call, EDisconnectReason reason, ISipSignal sip)
        {
            this.call = call;
            this.reason = reason;
            this.sip = sip;
        }
    }
}
