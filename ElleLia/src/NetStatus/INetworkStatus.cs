/*
 * Reports network and internet availability and exposes an event for availability changes.
 */
namespace ElleLia.NetStatus
{
    public interface INetworkStatus
    {
        bool IsAvailable { get; }
        bool IsInternetAvailable { get; }
        event NetworkStatusChangedHandler AvailabilityChanged;
    }
}
