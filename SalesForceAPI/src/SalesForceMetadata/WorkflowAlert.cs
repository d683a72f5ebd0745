namespace SalesForceAPI.SalesForceMetadata {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class WorkflowAlert : WorkflowAction {
        
        private string[] ccEmailsField;
        
        private string descriptionField;
        
        private bool protectedField;
        
        private WorkflowEmailRecipient[] recipientsField;
        
        private string senderAddressField;
        
        private ActionEmailSenderType senderTypeField;
        
        private bool senderTypeFieldSpecified;
        
        private string templateField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ccEmails")]
        public string[] ccEmails {
            get {
                return this.ccEmailsField;
            }
            set {
                this.ccEmailsField = value;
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
        public bool @protected {
            get {
                return this.protectedField;
            }
            set {
                this.protectedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("recipients")]
        public WorkflowEmailRecipient[] recipients {
            get {
                return this.recipientsField;
            }
            set {
                this.recipientsField = value;
            }
        }
        
        /// <remarks/>
        public string senderAddress {
            get {
                return this.senderAddressField;
            }
            set {
                this.senderAddressField = value;
            }
        }
        
        /// <remarks/>
        public ActionEmailSenderType senderType {
            get {
                return this.senderTypeField;
            }
            set {
                this.senderTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool senderTypeSpecified {
            get {
                return this.senderTypeFieldSpecified;
            }
            set {
                this.senderTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string template {
            get {
                return this.templateField;
            }
            set {
                this.templateField = value;
            }
        }
    }
}
