using System.Xml.Serialization;

namespace SalesForceAPI.SalesForceMetadata {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class FlowVariable : FlowElement {
        
        private FlowDataType dataTypeField;
        
        private bool isInputField;
        
        private bool isInputFieldSpecified;
        
        private bool isOutputField;
        
        private bool isOutputFieldSpecified;
        
        private int scaleField;
        
        private bool scaleFieldSpecified;
        
        private FlowElementReferenceOrValue valueField;
        
        /// <remarks/>
        public FlowDataType dataType {
            get {
                return this.dataTypeField;
            }
            set {
                this.dataTypeField = value;
            }
        }
        
        /// <remarks/>
        public bool isInput {
            get {
                return this.isInputField;
            }
            set {
                this.isInputField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isInputSpecified {
            get {
                return this.isInputFieldSpecified;
            }
            set {
                this.isInputFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool isOutput {
            get {
                return this.isOutputField;
            }
            set {
                this.isOutputField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isOutputSpecified {
            get {
                return this.isOutputFieldSpecified;
            }
            set {
                this.isOutputFieldSpecified = value;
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
        
        /// <remarks/>
        public FlowElementReferenceOrValue value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
}
