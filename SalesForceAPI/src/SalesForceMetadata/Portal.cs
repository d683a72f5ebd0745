using System.Xml.Serialization;

namespace SalesForceAPI.SalesForceMetadata {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class Portal : Metadata {
        
        private bool activeField;
        
        private string adminField;
        
        private string defaultLanguageField;
        
        private string descriptionField;
        
        private string emailSenderAddressField;
        
        private string emailSenderNameField;
        
        private bool enableSelfCloseCaseField;
        
        private bool enableSelfCloseCaseFieldSpecified;
        
        private string footerDocumentField;
        
        private string forgotPassTemplateField;
        
        private string headerDocumentField;
        
        private bool isSelfRegistrationActivatedField;
        
        private bool isSelfRegistrationActivatedFieldSpecified;
        
        private string loginHeaderDocumentField;
        
        private string logoDocumentField;
        
        private string logoutUrlField;
        
        private string newCommentTemplateField;
        
        private string newPassTemplateField;
        
        private string newUserTemplateField;
        
        private string ownerNotifyTemplateField;
        
        private string selfRegNewUserUrlField;
        
        private string selfRegUserDefaultProfileField;
        
        private PortalRoles selfRegUserDefaultRoleField;
        
        private bool selfRegUserDefaultRoleFieldSpecified;
        
        private string selfRegUserTemplateField;
        
        private bool showActionConfirmationField;
        
        private bool showActionConfirmationFieldSpecified;
        
        private string stylesheetDocumentField;
        
        private PortalType typeField;
        
        public bool active {
            get {
                return this.activeField;
            }
            set {
                this.activeField = value;
            }
        }
        
        public string admin {
            get {
                return this.adminField;
            }
            set {
                this.adminField = value;
            }
        }
        
        public string defaultLanguage {
            get {
                return this.defaultLanguageField;
            }
            set {
                this.defaultLanguageField = value;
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
        
        public string emailSenderAddress {
            get {
                return this.emailSenderAddressField;
            }
            set {
                this.emailSenderAddressField = value;
            }
        }
        
        public string emailSenderName {
            get {
                return this.emailSenderNameField;
            }
            set {
                this.emailSenderNameField = value;
            }
        }
        
        public bool enableSelfCloseCase {
            get {
                return this.enableSelfCloseCaseField;
            }
            set {
                this.enableSelfCloseCaseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableSelfCloseCaseSpecified {
            get {
                return this.enableSelfCloseCaseFieldSpecified;
            }
            set {
                this.enableSelfCloseCaseFieldSpecified = value;
            }
        }
        
        public string footerDocument {
            get {
                return this.footerDocumentField;
            }
            set {
                this.footerDocumentField = value;
            }
        }
        
        public string forgotPassTemplate {
            get {
                return this.forgotPassTemplateField;
            }
            set {
                this.forgotPassTemplateField = value;
            }
        }
        
        public string headerDocument {
            get {
                return this.headerDocumentField;
            }
            set {
                this.headerDocumentField = value;
            }
        }
        
        public bool isSelfRegistrationActivated {
            get {
                return this.isSelfRegistrationActivatedField;
            }
            set {
                this.isSelfRegistrationActivatedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isSelfRegistrationActivatedSpecified {
            get {
                return this.isSelfRegistrationActivatedFieldSpecified;
            }
            set {
                this.isSelfRegistrationActivatedFieldSpecified = value;
            }
        }
        
        public string loginHeaderDocument {
            get {
                return this.loginHeaderDocumentField;
            }
            set {
                this.loginHeaderDocumentField = value;
            }
        }
        
        public string logoDocument {
            get {
                return this.logoDocumentField;
            }
            set {
                this.logoDocumentField = value;
            }
        }
        
        public string logoutUrl {
            get {
                return this.logoutUrlField;
            }
            set {
                this.logoutUrlField = value;
            }
        }
        
        public string newCommentTemplate {
            get {
                return this.newCommentTemplateField;
            }
            set {
                this.newCommentTemplateField = value;
            }
        }
        
        public string newPassTemplate {
            get {
                return this.newPassTemplateField;
            }
            set {
                this.newPassTemplateField = value;
            }
        }
        
        public string newUserTemplate {
            get {
                return this.newUserTemplateField;
            }
            set {
                this.newUserTemplateField = value;
            }
        }
        
        public string ownerNotifyTemplate {
            get {
                return this.ownerNotifyTemplateField;
            }
            set {
                this.ownerNotifyTemplateField = value;
            }
        }
        
        public string selfRegNewUserUrl {
            get {
                return this.selfRegNewUserUrlField;
            }
            set {
                this.selfRegNewUserUrlField = value;
            }
        }
        
        public string selfRegUserDefaultProfile {
            get {
                return this.selfRegUserDefaultProfileField;
            }
            set {
                this.selfRegUserDefaultProfileField = value;
            }
        }
        
        public PortalRoles selfRegUserDefaultRole {
            get {
                return this.selfRegUserDefaultRoleField;
            }
            set {
                this.selfRegUserDefaultRoleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool selfRegUserDefaultRoleSpecified {
            get {
                return this.selfRegUserDefaultRoleFieldSpecified;
            }
            set {
                this.selfRegUserDefaultRoleFieldSpecified = value;
            }
        }
        
        public string selfRegUserTemplate {
            get {
                return this.selfRegUserTemplateField;
            }
            set {
                this.selfRegUserTemplateField = value;
            }
        }
        
        public bool showActionConfirmation {
            get {
                return this.showActionConfirmationField;
            }
            set {
                this.showActionConfirmationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool showActionConfirmationSpecified {
            get {
                return this.showActionConfirmationFieldSpecified;
            }
            set {
                this.showActionConfirmationFieldSpecified = value;
            }
        }
        
        public string stylesheetDocument {
            get {
                return this.stylesheetDocumentField;
            }
            set {
                this.stylesheetDocumentField = value;
            }
        }
        
        public PortalType type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }
}
