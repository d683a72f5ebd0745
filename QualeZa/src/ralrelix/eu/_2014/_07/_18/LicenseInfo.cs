namespace ralrelix.eu._2014._07._18
{
    using System;
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "LicenseInfo", Namespace = "http://licensing.example/2014/07/18")]
    public class LicenseInfo : IExtensibleDataObject
    {
        private ExtensionDataObject extensionDataField;

        private Guid IdField;

        private byte[] KeyField;

        public ExtensionDataObject ExtensionData
        {
            get { return this.extensionDataField; }
            set { this.extensionDataField = value; }
        }

        [DataMember]
        public Guid Id
        {
            get { return this.IdField; }
            set { this.IdField = value; }
        }

        [DataMember]
        public byte[] Key
        {
            get { return this.KeyField; }
            set { this.KeyField = value; }
        }
    }
}
