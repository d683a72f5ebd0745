namespace SalesForceAPI.SalesForceMetadata {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class Workflow : Metadata {
        
        private WorkflowAlert[] alertsField;
        
        private WorkflowFieldUpdate[] fieldUpdatesField;
        
        private WorkflowKnowledgePublish[] knowledgePublishesField;
        
        private WorkflowOutboundMessage[] outboundMessagesField;
        
        private WorkflowRule[] rulesField;
        
        private WorkflowSend[] sendField;
        
        private WorkflowTask[] tasksField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("alerts")]
        public WorkflowAlert[] alerts {
            get {
                return this.alertsField;
            }
            set {
                this.alertsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("fieldUpdates")]
        public WorkflowFieldUpdate[] fieldUpdates {
            get {
                return this.fieldUpdatesField;
            }
            set {
                this.fieldUpdatesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("knowledgePublishes")]
        public WorkflowKnowledgePublish[] knowledgePublishes {
            get {
                return this.knowledgePublishesField;
            }
            set {
                this.knowledgePublishesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("outboundMessages")]
        public WorkflowOutboundMessage[] outboundMessages {
            get {
                return this.outboundMessagesField;
            }
            set {
                this.outboundMessagesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("rules")]
        public WorkflowRule[] rules {
            get {
                return this.rulesField;
            }
            set {
                this.rulesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("send")]
        public WorkflowSend[] send {
            get {
                return this.sendField;
            }
            set {
                this.sendField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("tasks")]
        public WorkflowTask[] tasks {
            get {
                return this.tasksField;
            }
            set {
                this.tasksField = value;
            }
        }
    }
}
