using System.Xml.Serialization;

namespace SalesForceAPI.SalesForceMetadata {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class Flow : Metadata {
        
        private FlowApexPluginCall[] apexPluginCallsField;
        
        private FlowAssignment[] assignmentsField;
        
        private FlowChoice[] choicesField;
        
        private FlowConstant[] constantsField;
        
        private FlowDecision[] decisionsField;
        
        private string descriptionField;
        
        private FlowDynamicChoiceSet[] dynamicChoiceSetsField;
        
        private FlowFormula[] formulasField;
        
        private string labelField;
        
        private FlowRecordCreate[] recordCreatesField;
        
        private FlowRecordDelete[] recordDeletesField;
        
        private FlowRecordLookup[] recordLookupsField;
        
        private FlowRecordUpdate[] recordUpdatesField;
        
        private FlowScreen[] screensField;
        
        private string startElementReferenceField;
        
        private FlowStep[] stepsField;
        
        private FlowSubflow[] subflowsField;
        
        private FlowTextTemplate[] textTemplatesField;
        
        private FlowVariable[] variablesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("apexPluginCalls")]
        public FlowApexPluginCall[] apexPluginCalls {
            get {
                return this.apexPluginCallsField;
            }
            set {
                this.apexPluginCallsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("assignments")]
        public FlowAssignment[] assignments {
            get {
                return this.assignmentsField;
            }
            set {
                this.assignmentsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("choices")]
        public FlowChoice[] choices {
            get {
                return this.choicesField;
            }
            set {
                this.choicesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("constants")]
        public FlowConstant[] constants {
            get {
                return this.constantsField;
            }
            set {
                this.constantsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("decisions")]
        public FlowDecision[] decisions {
            get {
                return this.decisionsField;
            }
            set {
                this.decisionsField = value;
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
        [System.Xml.Serialization.XmlElementAttribute("dynamicChoiceSets")]
        public FlowDynamicChoiceSet[] dynamicChoiceSets {
            get {
                return this.dynamicChoiceSetsField;
            }
            set {
                this.dynamicChoiceSetsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("formulas")]
        public FlowFormula[] formulas {
            get {
                return this.formulasField;
            }
            set {
                this.formulasField = value;
            }
        }
        
        /// <remarks/>
        public string label {
            get {
                return this.labelField;
            }
            set {
                this.labelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("recordCreates")]
        public FlowRecordCreate[] recordCreates {
            get {
                return this.recordCreatesField;
            }
            set {
                this.recordCreatesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("recordDeletes")]
        public FlowRecordDelete[] recordDeletes {
            get {
                return this.recordDeletesField;
            }
            set {
                this.recordDeletesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("recordLookups")]
        public FlowRecordLookup[] recordLookups {
            get {
                return this.recordLookupsField;
            }
            set {
                this.recordLookupsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("recordUpdates")]
        public FlowRecordUpdate[] recordUpdates {
            get {
                return this.recordUpdatesField;
            }
            set {
                this.recordUpdatesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("screens")]
        public FlowScreen[] screens {
            get {
                return this.screensField;
            }
            set {
                this.screensField = value;
            }
        }
        
        /// <remarks/>
        public string startElementReference {
            get {
                return this.startElementReferenceField;
            }
            set {
                this.startElementReferenceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("steps")]
        public FlowStep[] steps {
            get {
                return this.stepsField;
            }
            set {
                this.stepsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("subflows")]
        public FlowSubflow[] subflows {
            get {
                return this.subflowsField;
            }
            set {
                this.subflowsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("textTemplates")]
        public FlowTextTemplate[] textTemplates {
            get {
                return this.textTemplatesField;
            }
            set {
                this.textTemplatesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("variables")]
        public FlowVariable[] variables {
            get {
                return this.variablesField;
            }
            set {
                this.variablesField = value;
            }
        }
    }
}
