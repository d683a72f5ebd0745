using System;
using CommunicationProviders.EventsHandling;
using CommunicationProviders.Interfaces;
using ElleLia.Enums;

namespace CommunicationProviders.Providers.Skype
{
    public class SkypeCall : IAbstractCall
    {
        private readonly SkypeClient.Client _client;
        private readonly CallTime _time = new CallTime();

        internal SkypeCall(SkypeClient.Client client, SkypeClient.Call call, EnuCallTypes callType)
        {
            _client = client;
            Call = call;
            RemoteParty = new RemoteContact(call.Partner, string.Empty);
            CallType = callType;
            State = EnuCallStates.Free;
            HistoryId = -1;
        }

        internal SkypeClient.Call Call { get; private set; }

        public EnuCallStates State { get; private set; }

        public long HistoryId { get; set; }

        public byte LineNum
        {
            get { return 0; }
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
            get { return EnuProtocols.SkypeVoice; }
        }

        public event EventHandler<CallStateChangedEventArgs> CallStateChanged = delegate { };

        public void HungUp()
        {
            _client.FinishCall(Call);
        }

        internal void Update()
        {
            EnuCallStates state;
            switch (Call.Status)
            {
                case SkypeClient.CallStatus.Routing:
                case SkypeClient.CallStatus.Ringing:
                    state = CallType == EnuCallTypes.Incoming ? EnuCallStates.Incoming : EnuCallStates.Dialing;
                    break;
                case SkypeClient.CallStatus.InProgress:
                    state = EnuCallStates.Connected;
                    break;
                case SkypeClient.CallStatus.OnHold:
                    state = EnuCallStates.LocalHold;
                    break;
                case SkypeClient.CallStatus.Refused:
                    state = EnuCallStates.Error;
                    break;
                default:
                    state = EnuCallStates.Finished;
                    break;
            }
            if (state != State)
            {
                State = state;
                _time.Update(state);
                CallStateChanged(this, new CallStateChangedEventArgs(this, state));
            }
        }
    }
}
