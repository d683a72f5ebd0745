/*
 * Holds the call and SIP signal passed to an incoming-call notification, so handlers get them as
 * one object.
 */
using VellaNix;

namespace AxVellaNix
{
    public class _IPhoneEvents_OnIncomingCallEvent
    {
        public ICall call;
        public ISipSignal sip;

        public _IPhoneEvents_OnIncomingCallEvent(ICall call, ISipSignal sip)
        {
            this.call = call;
            this.sip = sip;
        }
    }
}
