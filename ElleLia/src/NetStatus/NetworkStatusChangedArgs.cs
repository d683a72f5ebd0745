/*
 * Event data carrying the availability value that NetworkStatus passes to each AvailabilityChanged
 * subscriber.
 */
using System;

namespace ElleLia.NetStatus
{
    public class NetworkStatusChangedArgs : EventArgs
    {
        private readonly bool _isAvailable;

        public NetworkStatusChangedArgs(bool isAvailable)
        {
            _isAvailable = isAvailable;
        }

        public bool IsAvailable
        {
            get { return _isAvailable; }
        }
    }
}
