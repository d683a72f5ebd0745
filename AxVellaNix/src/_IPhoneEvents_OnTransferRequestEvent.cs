/*
 * Holds a call, its transfer request and an accept flag. Handlers may change accept, and the
 * multicaster passes that value back to the component.
 */
using VellaNix;

namespace AxVellaNix
{
    public class _IPhoneEvents_OnTransferRequestEvent
    {
        public ICall call;
        public ITransferRequest transfer;
        public bool accept;

        public _IPhoneEvents_OnTransferRequestEvent(ICall call, ITransferRequest transfer, bool accept)
        {
            this.call = call;
            this.transfer = transfer;
            this.accept = accept;
        }
    }
}
