/*
 * Read-only account settings: protocol, credentials, server domain and port, display name, and
 * whether this account is the default.
 */
using ElleLia.Enums;

namespace ElleLia.Providers
{
    public interface IAccount
    {
        EnuProtocols ProtocolType { get; }
        string AuthName { get; }
        string Password { get; }
        string Domain { get; }
        int Port { get; }
        string DisplayName { get; }
        bool Default { get; }
    }
}
