using System;
using CommunicationProviders.EventsHandling;
using CommunicationProviders.Interfaces;
using ElleLia.Enums;
using VellaNix;

namespace CommunicationProviders.Providers.CounterPath
{
    /// <summary>A call of the engine on one of the lines.</summary>
    public class SipCall : IAbstractCall
    {
        public SipCall(ICall call, byte line, long historyId, EnuCallTypes callType, RemoteContact remoteParty)
        {
            Call = call;
            RemoteParty = remoteParty;
            Line = line;
            HistoryId = historyId;
            CallType = callType;
            State = EnuCallStates.Free;
        }

        private readonly CallTime _time = new CallTime();

        public ICall Call { get; private set; }

        public byte Line { get; private set; }

        public long HistoryId { get; set; }

        public EnuCallStates State { get; private set; }

        public byte LineNum
        {
            get { return Line; }
        }

        public int Duration
        {
            get { return _time.Seconds; }
        }

        public RemoteContact RemoteParty { get; private set; }

        public EnuCallTypes CallType { get; private set; }

        public object CallClass
        {
            get { return Call; }
        }

        public EnuProtocols Protocol
        {
            get { return EnuProtocols.CounterPathSip; }
        }

        public event EventHandler<CallStateChangedEventArgs> CallStateChanged = delegate { };

        public void HungUp()
        {
            Call.Hangup();
        }

        internal void SetState(ECallStatus status)
        {
            var state = ToState(status);
            if (state == null || state == State)
            {
                return;
            }
            if (state == EnuCallStates.Finished && State == EnuCallStates.Incoming)
            {
                CallType = EnuCallTypes.Missed;
            }
            State = state.Value;
            _time.Update(State);
            CallStateChanged(this, new CallStateChangedEventArgs(this, State));
        }

        internal static EnuCallStates? ToState(ECallStatus status)
        {
            switch (status)
            {
                case ECallStatus.ECS_Dialing:
                case ECallStatus.ECS_Ringback:
                case ECallStatus.ECS_EarlyMedia:
                    return EnuCallStates.Dialing;
                case ECallStatus.ECS_Incoming:
                    return EnuCallStates.Incoming;
                case ECallStatus.ECS_Connected:
                case ECallStatus.ECS_OffHold:
                    return EnuCallStates.Connected;
                case ECallStatus.ECS_OnHold:
                    return EnuCallStates.LocalHold;
                case ECallStatus.ECS_Disconnected:
                case ECallStatus.ECS_TransferSucceeded:
                    return EnuCallStates.Finished;
                case ECallStatus.ECS_MediaNegotiationFailed:
                case ECallStatus.ECS_AccountNotReady:
                case ECallStatus.ECS_SipError:
                case ECallStatus.ECS_SecurityFailure:
                    return EnuCallStates.Error;
                default:
                    return null;
            }
        }
    }
}
