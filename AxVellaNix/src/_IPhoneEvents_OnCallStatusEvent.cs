/*
 * Holds a call and its new status, so call status notifications reach handlers as one object.
 */
using VellaNix;

namespace AxVellaNix
{
    public class _IPhoneEvents_OnCallStatusEvent
    {
        public ICall call;
        public ECallStatus status;
        public _IPhoneEvents_OnCallStatusEvent(ICall call, ECallStatus status)
        {
            this.call = call;
            this.status = status;
        }
    }
}
