using System.Xml.Serialization;

namespace SalesForceAPI.SalesForceMetadata {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class CustomApplication : Metadata {
        
        private CustomApplicationComponents customApplicationComponentsField;
        
        private string defaultLandingTabField;
        
        private string descriptionField;
        
        private string detailPageRefreshMethodField;
        
        private string[] domainWhitelistField;
        
        private bool isServiceCloudConsoleField;
        
        private bool isServiceCloudConsoleFieldSpecified;
        
        private string labelField;
        
        private ListPlacement listPlacementField;
        
        private string listRefreshMethodField;
        
        private string logoField;
        
        private string[] tabField;
        
        private WorkspaceMapping[] workspaceMappingsField;
        
        public CustomApplicationComponents customApplicationComponents {
            get {
                return this.customApplicationComponentsField;
            }
            set {
                this.customApplicationComponentsField = value;
            }
        }
        
        public string defaultLandingTab {
            get {
                return this.defaultLandingTabField;
            }
            set {
                this.defaultLandingTabField = value;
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
        
        public string detailPageRefreshMethod {
            get {
                return this.detailPageRefreshMethodField;
            }
            set {
                this.detailPageRefreshMethodField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("domain", IsNullable=false)]
        public string[] domainWhitelist {
            get {
                return this.domainWhitelistField;
            }
            set {
                this.domainWhitelistField = value;
            }
        }
        
        public bool isServiceCloudConsole {
            get {
                return this.isServiceCloudConsoleField;
            }
            set {
                this.isServiceCloudConsoleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isServiceCloudConsoleSpecified {
            get {
                return this.isServiceCloudConsoleFieldSpecified;
            }
            set {
                this.isServiceCloudConsoleFieldSpecified = value;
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
        
        public ListPlacement listPlacement {
            get {
                return this.listPlacementField;
            }
            set {
                this.listPlacementField = value;
            }
        }
        
        public string listRefreshMethod {
            get {
                return this.listRefreshMethodField;
            }
            set {
                this.listRefreshMethodField = value;
            }
        }
        
        public string logo {
            get {
                return this.logoField;
            }
            set {
                this.logoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("tab")]
        public string[] tab {
            get {
                return this.tabField;
            }
            set {
                this.tabField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("mapping", IsNullable=false)]
        public WorkspaceMapping[] workspaceMappings {
            get {
                return this.workspaceMappingsField;
            }
            set {
                this.workspaceMappingsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class CustomApplicationComponents {
        
        private string alignmentField;
        
        private string[] customApplicationComponentField;
        
        public string alignment {
            get {
                return this.alignmentField;
            }
            set {
                this.alignmentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("customApplicationComponent")]
        public string[] customApplicationComponent {
            get {
                return this.customApplicationComponentField;
            }
            set {
                this.customApplicationComponentField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class ListPlacement {
        
        private int heightField;
        
        private bool heightFieldSpecified;
        
        private string locationField;
        
        private string unitsField;
        
        private int widthField;
        
        private bool widthFieldSpecified;
        
        public int height {
            get {
                return this.heightField;
            }
            set {
                this.heightField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool heightSpecified {
            get {
                return this.heightFieldSpecified;
            }
            set {
                this.heightFieldSpecified = value;
            }
        }
        
        public string location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
            }
        }
        
        public string units {
            get {
                return this.unitsField;
            }
            set {
                this.unitsField = value;
            }
        }
        
        public int width {
            get {
                return this.widthField;
            }
            set {
                this.widthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool widthSpecified {
            get {
                return this.widthFieldSpecified;
            }
            set {
                this.widthFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class WorkspaceMapping {
        
        private string fieldNameField;
        
        private string tabField;
        
        public string fieldName {
            get {
                return this.fieldNameField;
            }
            set {
                this.fieldNameField = value;
            }
        }
        
        public string tab {
            get {
                return this.tabField;
            }
            set {
                this.tabField = value;
            }
        }
    }
}
