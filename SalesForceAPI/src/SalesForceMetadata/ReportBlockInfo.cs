using System.Xml.Serialization;

namespace SalesForceAPI.SalesForceMetadata {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public partial class ReportBlockInfo {
        
        private ReportAggregateReference[] aggregateReferencesField;
        
        private string blockIdField;
        
        private string joinTableField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("aggregateReferences")]
        public ReportAggregateReference[] aggregateReferences {
            get {
                return this.aggregateReferencesField;
            }
            set {
                this.aggregateReferencesField = value;
            }
        }
        
        /// <remarks/>
        public string blockId {
            get {
                return this.blockIdField;
            }
            set {
                this.blockIdField = value;
            }
        }
        
        /// <remarks/>
        public string joinTable {
            get {
                return this.joinTableField;
            }
            set {
                this.joinTableField = value;
            }
        }
    }
}
