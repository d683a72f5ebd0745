using System.Xml.Serialization;

namespace SalesForceAPI.SalesForceMetadata {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public partial class ReportColumn {
        
        private ReportSummaryType[] aggregateTypesField;
        
        private string fieldField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("aggregateTypes")]
        public ReportSummaryType[] aggregateTypes {
            get {
                return this.aggregateTypesField;
            }
            set {
                this.aggregateTypesField = value;
            }
        }
        
        /// <remarks/>
        public string field {
            get {
                return this.fieldField;
            }
            set {
                this.fieldField = value;
            }
        }
    }
}
