using ElleLia.Enums;
using ElleLia.Providers;

namespace CommunicationProviders
{
    public delegate void AccountPresenceChanged(AbstractAccount account, EnuBuddyStatus currentPresence);

    public delegate void LcdMessageHandler(string message);

    public delegate void NetworkStatusChanged(AbstractAccount account, NetworkConnectionStateArgs args);

    public delegate void CoreInitCompliteHandler(AbstractProvider provider, InitializationState state);
}
