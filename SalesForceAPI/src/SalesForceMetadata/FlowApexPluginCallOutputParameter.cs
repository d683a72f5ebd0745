using System.Xml.Serialization;

namespace SalesForceAPI.SalesForceMetadata {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class FlowApexPluginCallOutputParameter {
        
        private string assignToReferenceField;
        
        private string nameField;
        
        /// <remarks/>
        public string assignToReference {
            get {
                return this.assignToReferenceField;
            }
            set {
                this.assignToReferenceField = value;
            }
        }
        
        /// <remarks/>
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
}
