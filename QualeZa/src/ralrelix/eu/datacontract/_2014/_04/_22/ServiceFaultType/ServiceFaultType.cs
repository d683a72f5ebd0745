namespace ralrelix.eu.datacontract._2014._04._22.ServiceFaultType
{
    using System.Runtime.Serialization;

    [DataContract(Name = "ServiceFaultType", Namespace = "http://licensing.example/datacontract/2014/04/22/ServiceFaultType")]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    public enum ServiceFaultType
    {
        [EnumMember]
        Error = 0
    }
}
