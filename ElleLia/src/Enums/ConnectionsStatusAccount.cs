/*
 * Holds two pairs of states, for account connection and for the underlying network connection.
 */
namespace ElleLia.Enums
{
    public enum ConnectionsStatusAccount
    {
        Connected,
        Disconnected,

        NetworkConnected,
        NetworkDisconnected
    }
}
