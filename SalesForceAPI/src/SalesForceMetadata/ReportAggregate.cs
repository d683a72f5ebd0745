using System.Xml.Serialization;

namespace SalesForceAPI.SalesForceMetadata {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public partial class ReportAggregate {
        
        private string acrossGroupingContextField;
        
        private string calculatedFormulaField;
        
        private ReportAggregateDatatype datatypeField;
        
        private string descriptionField;
        
        private string developerNameField;
        
        private string downGroupingContextField;
        
        private bool isActiveField;
        
        private bool isCrossBlockField;
        
        private bool isCrossBlockFieldSpecified;
        
        private string masterLabelField;
        
        private string reportTypeField;
        
        private int scaleField;
        
        private bool scaleFieldSpecified;
        
        /// <remarks/>
        public string acrossGroupingContext {
            get {
                return this.acrossGroupingContextField;
            }
            set {
                this.acrossGroupingContextField = value;
            }
        }
        
        /// <remarks/>
        public string calculatedFormula {
            get {
                return this.calculatedFormulaField;
            }
            set {
                this.calculatedFormulaField = value;
            }
        }
        
        /// <remarks/>
        public ReportAggregateDatatype datatype {
            get {
                return this.datatypeField;
            }
            set {
                this.datatypeField = value;
            }
        }
        
        /// <remarks/>
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        public string developerName {
            get {
                return this.developerNameField;
            }
            set {
                this.developerNameField = value;
            }
        }
        
        /// <remarks/>
        public string downGroupingContext {
            get {
                return this.downGroupingContextField;
            }
            set {
                this.downGroupingContextField = value;
            }
        }
        
        /// <remarks/>
        public bool isActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }
        
        /// <remarks/>
        public bool isCrossBlock {
            get {
                return this.isCrossBlockField;
            }
            set {
                this.isCrossBlockField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isCrossBlockSpecified {
            get {
                return this.isCrossBlockFieldSpecified;
            }
            set {
                this.isCrossBlockFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string masterLabel {
            get {
                return this.masterLabelField;
            }
            set {
                this.masterLabelField = value;
            }
        }
        
        /// <remarks/>
        public string reportType {
            get {
                return this.reportTypeField;
            }
            set {
                this.reportTypeField = value;
            }
        }
        
        /// <remarks/>
        public int scale {
            get {
                return this.scaleField;
            }
            set {
                this.scaleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool scaleSpecified {
            get {
                return this.scaleFieldSpecified;
            }
            set {
                this.scaleFieldSpecified = value;
            }
        }
    }
}
