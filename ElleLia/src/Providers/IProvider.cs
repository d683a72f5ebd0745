/*
 * Provider lifecycle contract with Init and Shutdown calls, read-only Status and ProtocolType, and
 * an OnHistory event.
 */
using ElleLia.Enums;

namespace ElleLia.Providers
{
    public interface IProvider
    {
        event HistoryEventDelegate OnHistory;
        EnuProtocols ProtocolType { get; }
        IProvider Instance { get; }
        object ClientClass { get; }
        EnuProviderStatus Status { get; }

        void Init(bool debug);
        void Shutdown();
    }
}
