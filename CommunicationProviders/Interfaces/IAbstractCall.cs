using System;
using CommunicationProviders.EventsHandling;
using ElleLia.Enums;

namespace CommunicationProviders.Interfaces
{
    /// <summary>A call of any protocol; CallClass is the protocol's own call object.</summary>
    public interface IAbstractCall
    {
        RemoteContact RemoteParty { get; }
        EnuCallTypes CallType { get; }
        object CallClass { get; }
        EnuProtocols Protocol { get; }
        EnuCallStates State { get; }
        /// <summary>The history record of the call, -1 before it has one.</summary>
        long HistoryId { get; set; }
        byte LineNum { get; }
        /// <summary>Seconds the call has been connected.</summary>
        int Duration { get; }
        void HungUp();
        event EventHandler<CallStateChangedEventArgs> CallStateChanged;
    }
}
