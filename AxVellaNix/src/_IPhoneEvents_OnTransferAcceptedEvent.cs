/*
 * Wraps the call whose transfer was accepted in one argument object for handlers.
 */
using VellaNix;

namespace AxVellaNix
{
    public class _IPhoneEvents_OnTransferAcceptedEvent
    {
        public ICall call;

        public _IPhoneEvents_OnTransferAcceptedEvent(ICall call)
        {
            this.call = call;
        }
    }
}
