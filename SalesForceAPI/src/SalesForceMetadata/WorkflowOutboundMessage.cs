namespace SalesForceAPI.SalesForceMetadata {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class WorkflowOutboundMessage : WorkflowAction {
        
        private double apiVersionField;
        
        private string descriptionField;
        
        private string endpointUrlField;
        
        private string[] fieldsField;
        
        private bool includeSessionIdField;
        
        private string integrationUserField;
        
        private string nameField;
        
        private bool protectedField;
        
        private bool useDeadLetterQueueField;
        
        private bool useDeadLetterQueueFieldSpecified;
        
        /// <remarks/>
        public double apiVersion {
            get {
                return this.apiVersionField;
            }
            set {
                this.apiVersionField = value;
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
        public string endpointUrl {
            get {
                return this.endpointUrlField;
            }
            set {
                this.endpointUrlField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("fields")]
        public string[] fields {
            get {
                return this.fieldsField;
            }
            set {
                this.fieldsField = value;
            }
        }
        
        /// <remarks/>
        public bool includeSessionId {
            get {
                return this.includeSessionIdField;
            }
            set {
                this.includeSessionIdField = value;
            }
        }
        
        /// <remarks/>
        public string integrationUser {
            get {
                return this.integrationUserField;
            }
            set {
                this.integrationUserField = value;
            }
        }
        
        /// <remarks/>
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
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
        public bool useDeadLetterQueue {
            get {
                return this.useDeadLetterQueueField;
            }
            set {
                this.useDeadLetterQueueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useDeadLetterQueueSpecified {
            get {
                return this.useDeadLetterQueueFieldSpecified;
            }
            set {
                this.useDeadLetterQueueFieldSpecified = value;
            }
        }
    }
}
