using ElleLia.Enums;
using ElleLia.Providers;

namespace CommunicationProviders
{
    /// <summary>Common part of the providers: status, history and start-up events.</summary>
    public abstract class AbstractProvider : IProvider
    {
        public event HistoryEventDelegate OnHistory = delegate { };

        public event HistoryEventDelegate OnSecureChatHistory = delegate { };

        public event CoreInitCompliteHandler CoreInitComplite = delegate { };

        protected AbstractProvider(EnuProtocols protocolType)
        {
            ProtocolType = protocolType;
            Status = EnuProviderStatus.Shutdown;
            History = new HistoryProvider();
            History.OnHistory += (s, m, t) => OnHistory(s, m, t);
            History.OnSecureChatHistory += (s, m, t) => OnSecureChatHistory(s, m, t);
        }

        /// <summary>Handed to the provider's chats, which save their messages through it.</summary>
        public HistoryProvider History { get; private set; }

        public EnuProtocols ProtocolType { get; private set; }

        public IProvider Instance
        {
            get { return this; }
        }

        public abstract object ClientClass { get; }

        public EnuProviderStatus Status { get; protected set; }

        public abstract void Init(bool debug);

        public abstract void Shutdown();

        protected void RaiseCoreInitComplite(InitializationState state)
        {
            CoreInitComplite(this, state);
        }
    }
}
