using System.Xml.Serialization;

namespace SalesForceAPI.SalesForceMetadata {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class CustomTab : Metadata {
        
        private bool customObjectField;
        
        private bool customObjectFieldSpecified;
        
        private string descriptionField;
        
        private int frameHeightField;
        
        private bool frameHeightFieldSpecified;
        
        private bool hasSidebarField;
        
        private bool hasSidebarFieldSpecified;
        
        private string iconField;
        
        private string labelField;
        
        private bool mobileReadyField;
        
        private string motifField;
        
        private string pageField;
        
        private string scontrolField;
        
        private string splashPageLinkField;
        
        private string urlField;
        
        private Encoding urlEncodingKeyField;
        
        private bool urlEncodingKeyFieldSpecified;
        
        public bool customObject {
            get {
                return this.customObjectField;
            }
            set {
                this.customObjectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool customObjectSpecified {
            get {
                return this.customObjectFieldSpecified;
            }
            set {
                this.customObjectFieldSpecified = value;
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
        
        public int frameHeight {
            get {
                return this.frameHeightField;
            }
            set {
                this.frameHeightField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool frameHeightSpecified {
            get {
                return this.frameHeightFieldSpecified;
            }
            set {
                this.frameHeightFieldSpecified = value;
            }
        }
        
        public bool hasSidebar {
            get {
                return this.hasSidebarField;
            }
            set {
                this.hasSidebarField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hasSidebarSpecified {
            get {
                return this.hasSidebarFieldSpecified;
            }
            set {
                this.hasSidebarFieldSpecified = value;
            }
        }
        
        public string icon {
            get {
                return this.iconField;
            }
            set {
                this.iconField = value;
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
        
        public bool mobileReady {
            get {
                return this.mobileReadyField;
            }
            set {
                this.mobileReadyField = value;
            }
        }
        
        public string motif {
            get {
                return this.motifField;
            }
            set {
                this.motifField = value;
            }
        }
        
        public string page {
            get {
                return this.pageField;
            }
            set {
                this.pageField = value;
            }
        }
        
        public string scontrol {
            get {
                return this.scontrolField;
            }
            set {
                this.scontrolField = value;
            }
        }
        
        public string splashPageLink {
            get {
                return this.splashPageLinkField;
            }
            set {
                this.splashPageLinkField = value;
            }
        }
        
        public string url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }
        
        public Encoding urlEncodingKey {
            get {
                return this.urlEncodingKeyField;
            }
            set {
                this.urlEncodingKeyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool urlEncodingKeySpecified {
            get {
                return this.urlEncodingKeyFieldSpecified;
            }
            set {
                this.urlEncodingKeyFieldSpecified = value;
            }
        }
    }
}
