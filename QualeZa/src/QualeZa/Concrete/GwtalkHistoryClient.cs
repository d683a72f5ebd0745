namespace QualeZa.Concrete
{
    using System.ServiceModel;
    using System.ServiceModel.Channels;

    [ServiceContract(Namespace = "http://history-services.example/2014/07/18", Name = "IGwtalkHistory", SessionMode = SessionMode.Required)]
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public interface IGwtalkHistory
    {
        [OperationContract]
        bool Authenticate(string user, string password);

        [OperationContract]
        void AddCallHistoryItem(CallHistoryItem item);

        [OperationContract]
        void AddImHistoryItem(ImHistoryItem item);

        [OperationContract]
        void AddSmsHistoryItem(SmsHistoryItem item);
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public class GwtalkHistoryClient : ClientBase<IGwtalkHistory>, IGwtalkHistory
    {
        public GwtalkHistoryClient(Binding binding, EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
        }

        public bool Authenticate(string user, string password)
        {
            return this.Channel.Authenticate(user, password);
        }

        public void AddCallHistoryItem(CallHistoryItem item)
        {
            this.Channel.AddCallHistoryItem(item);
        }

        public void AddImHistoryItem(ImHistoryItem item)
        {
            this.Channel.AddImHistoryItem(item);
        }

        public void AddSmsHistoryItem(SmsHistoryItem item)
        {
            this.Channel.AddSmsHistoryItem(item);
        }
    }
}
