/*
 * Wraps a provisioning result in one argument object so the multicaster can pass it to handlers.
 */
using VellaNix;

namespace AxVellaNix
{
    public class _IPhoneEvents_OnProvisioningResultEvent
    {
        public IProvisioningResult result;

        public _IPhoneEvents_OnProvisioningResultEvent(IProvisioningResult result)
        {
            this.result = result;
        }
    }
}
