namespace ralrelix.eu.datacontract._2014._04._22.ServiceFault
{
    using System.Runtime.Serialization;

    [DataContract(Name = "ServiceFault", Namespace = "http://licensing.example/datacontract/2014/04/22/ServiceFault")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    public class ServiceFault : IExtensibleDataObject
    {
        private ExtensionDataObject extensionDataField;

        private ralrelix.eu.datacontract._2014._04._22.ServiceFaultType.ServiceFaultType FaultTypeField;

        private string MessageField;

        private string OperationField;

        public ExtensionDataObject ExtensionData
        {
            get { return this.extensionDataField; }
            set { this.extensionDataField = value; }
        }

        [DataMember]
        public ralrelix.eu.datacontract._2014._04._22.ServiceFaultType.ServiceFaultType FaultType
        {
            get { return this.FaultTypeField; }
            set { this.FaultTypeField = value; }
        }

        [DataMember]
        public string Message
        {
            get { return this.MessageField; }
            set { this.MessageField = value; }
        }

        [DataMember]
        public string Operation
        {
            get { return this.OperationField; }
            set { this.OperationField = value; }
        }
    }
}
