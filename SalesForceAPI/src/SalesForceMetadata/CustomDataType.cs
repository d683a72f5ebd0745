using System.Xml.Serialization;

namespace SalesForceAPI.SalesForceMetadata {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class CustomDataType : Metadata {
        
        private CustomDataTypeComponent[] customDataTypeComponentsField;
        
        private string descriptionField;
        
        private string displayFormulaField;
        
        private bool editComponentsOnSeparateLinesField;
        
        private bool editComponentsOnSeparateLinesFieldSpecified;
        
        private string labelField;
        
        private bool rightAlignedField;
        
        private bool rightAlignedFieldSpecified;
        
        private bool supportComponentsInReportsField;
        
        private bool supportComponentsInReportsFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("customDataTypeComponents")]
        public CustomDataTypeComponent[] customDataTypeComponents {
            get {
                return this.customDataTypeComponentsField;
            }
            set {
                this.customDataTypeComponentsField = value;
            }
        }
        
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        public string displayFormula {
            get {
                return this.displayFormulaField;
            }
            set {
                this.displayFormulaField = value;
            }
        }
        
        public bool editComponentsOnSeparateLines {
            get {
                return this.editComponentsOnSeparateLinesField;
            }
            set {
                this.editComponentsOnSeparateLinesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool editComponentsOnSeparateLinesSpecified {
            get {
                return this.editComponentsOnSeparateLinesFieldSpecified;
            }
            set {
                this.editComponentsOnSeparateLinesFieldSpecified = value;
            }
        }
        
        public string label {
            get {
                return this.labelField;
            }
            set {
                this.labelField = value;
            }
        }
        
        public bool rightAligned {
            get {
                return this.rightAlignedField;
            }
            set {
                this.rightAlignedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rightAlignedSpecified {
            get {
                return this.rightAlignedFieldSpecified;
            }
            set {
                this.rightAlignedFieldSpecified = value;
            }
        }
        
        public bool supportComponentsInReports {
            get {
                return this.supportComponentsInReportsField;
            }
            set {
                this.supportComponentsInReportsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool supportComponentsInReportsSpecified {
            get {
                return this.supportComponentsInReportsFieldSpecified;
            }
            set {
                this.supportComponentsInReportsFieldSpecified = value;
            }
        }
    }
}
