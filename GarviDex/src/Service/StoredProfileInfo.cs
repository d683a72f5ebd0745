namespace GarviDex.Service {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="StoredProfileInfo", Namespace="http://www.ralrelix.eu/datacontract/2013/04/16/StoredProfileInfo")]
    public class StoredProfileInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private System.DateTime StoredField;
        
        private int USNField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Stored {
            get {
                return this.StoredField;
            }
            set {
                this.StoredField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int USN {
            get {
                return this.USNField;
            }
            set {
                this.USNField = value;
            }
        }
    }
}
