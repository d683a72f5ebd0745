using System;
using CommunicationProviders.Interfaces;
using ElleLia.Enums;

namespace CommunicationProviders.EventsHandling
{
    public class CallStateChangedEventArgs : EventArgs
    {
        public CallStateChangedEventArgs(IAbstractCall call, EnuCallStates state)
        {
            Call = call;
            State = state;
        }

        public IAbstractCall Call { get; private set; }

        public EnuCallStates State { get; private set; }
    }
}
