using System.Xml.Serialization;

namespace SalesForceAPI.SalesForceMetadata {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public partial class ReportColorRange {
        
        private ReportSummaryType aggregateField;
        
        private bool aggregateFieldSpecified;
        
        private string columnNameField;
        
        private double highBreakpointField;
        
        private bool highBreakpointFieldSpecified;
        
        private string highColorField;
        
        private double lowBreakpointField;
        
        private bool lowBreakpointFieldSpecified;
        
        private string lowColorField;
        
        private string midColorField;
        
        /// <remarks/>
        public ReportSummaryType aggregate {
            get {
                return this.aggregateField;
            }
            set {
                this.aggregateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool aggregateSpecified {
            get {
                return this.aggregateFieldSpecified;
            }
            set {
                this.aggregateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string columnName {
            get {
                return this.columnNameField;
            }
            set {
                this.columnNameField = value;
            }
        }
        
        /// <remarks/>
        public double highBreakpoint {
            get {
                return this.highBreakpointField;
            }
            set {
                this.highBreakpointField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool highBreakpointSpecified {
            get {
                return this.highBreakpointFieldSpecified;
            }
            set {
                this.highBreakpointFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string highColor {
            get {
                return this.highColorField;
            }
            set {
                this.highColorField = value;
            }
        }
        
        /// <remarks/>
        public double lowBreakpoint {
            get {
                return this.lowBreakpointField;
            }
            set {
                this.lowBreakpointField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lowBreakpointSpecified {
            get {
                return this.lowBreakpointFieldSpecified;
            }
            set {
                this.lowBreakpointFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string lowColor {
            get {
                return this.lowColorField;
            }
            set {
                this.lowColorField = value;
            }
        }
        
        /// <remarks/>
        public string midColor {
            get {
                return this.midColorField;
            }
            set {
                this.midColorField = value;
            }
        }
    }
}
