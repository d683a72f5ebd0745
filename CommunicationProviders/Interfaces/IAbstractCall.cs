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
        void HungUp();
        event EventHandler<CallStateChangedEventArgs> CallStateChanged;
    }
}
