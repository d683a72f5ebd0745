/*
 * Declares the callback signature that INetworkStatus.AvailabilityChanged uses.
 */
namespace ElleLia.NetStatus
{
    public delegate void NetworkStatusChangedHandler(object sender, NetworkStatusChangedArgs e);
}
