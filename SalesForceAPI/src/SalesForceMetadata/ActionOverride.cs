using System.Xml.Serialization;

namespace SalesForceAPI.SalesForceMetadata {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class ActionOverride {
        
        private string actionNameField;

        private string commentField;

        private string contentField;

        private bool skipRecordTypeSelectField;

        private bool skipRecordTypeSelectFieldSpecified;

        private ActionOverrideType typeField;

        private bool typeFieldSpecified;
        
        public string actionName {
            get {
                return this.actionNameField;
            }
            set {
                this.actionNameField = value;
            }
        }
        
        public string comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
            }
        }
        
        public string content {
            get {
                return this.contentField;
            }
            set {
                this.contentField = value;
            }
        }
        
        public bool skipRecordTypeSelect {
            get {
                return this.skipRecordTypeSelectField;
            }
            set {
                this.skipRecordTypeSelectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool skipRecordTypeSelectSpecified {
            get {
                return this.skipRecordTypeSelectFieldSpecified;
            }
            set {
                this.skipRecordTypeSelectFieldSpecified = value;
            }
        }
        
        public ActionOverrideType type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool typeSpecified {
            get {
                return this.typeFieldSpecified;
            }
            set {
                this.typeFieldSpecified = value;
            }
        }
    }
}
