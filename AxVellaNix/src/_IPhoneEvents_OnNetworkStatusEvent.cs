/*
 * Wraps a network status value so it can be passed to handlers as one object.
 */
using VellaNix;

namespace AxVellaNix
{
    public class _IPhoneEvents_OnNetworkStatusEvent
    {
        public ENetworkStatus status;

        public _IPhoneEvents_OnNetworkStatusEvent(ENetworkStatus status)
        {
            this.status = status;
        }
    }
}
