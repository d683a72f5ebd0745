/*
 * Wraps a license state event in one argument object that is passed to handlers.
 */
using VellaNix;

namespace AxVellaNix
{
    public class _IPhoneEvents_OnLicenseStateEvent
    {
        public ILicenseStateEvent state;

        public _IPhoneEvents_OnLicenseStateEvent(ILicenseStateEvent state)
        {
            this.state = state;
        }
    }
}
