/*
 * Wraps a DHCP options result in one argument object so the multicaster can pass it to handlers.
 */
using VellaNix;

namespace AxVellaNix
{
    public class _IPhoneEvents_OnDhcpOptionsResultEvent
    {
        public IDhcpOptionsResult result;

        public _IPhoneEvents_OnDhcpOptionsResultEvent(IDhcpOptionsResult result)
        {
            this.result = result;
        }
    }
}
