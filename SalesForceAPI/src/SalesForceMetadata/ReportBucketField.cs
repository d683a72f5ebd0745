using System.Xml.Serialization;

namespace SalesForceAPI.SalesForceMetadata {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public partial class ReportBucketField {
        
        private ReportBucketFieldType bucketTypeField;
        
        private string developerNameField;
        
        private string masterLabelField;
        
        private ReportBucketFieldNullTreatment nullTreatmentField;
        
        private bool nullTreatmentFieldSpecified;
        
        private string otherBucketLabelField;
        
        private string sourceColumnNameField;
        
        private ReportBucketFieldValue[] valuesField;
        
        /// <remarks/>
        public ReportBucketFieldType bucketType {
            get {
                return this.bucketTypeField;
            }
            set {
                this.bucketTypeField = value;
            }
        }
        
        /// <remarks/>
        public string developerName {
            get {
                return this.developerNameField;
            }
            set {
                this.developerNameField = value;
            }
        }
        
        /// <remarks/>
        public string masterLabel {
            get {
                return this.masterLabelField;
            }
            set {
                this.masterLabelField = value;
            }
        }
        
        /// <remarks/>
        public ReportBucketFieldNullTreatment nullTreatment {
            get {
                return this.nullTreatmentField;
            }
            set {
                this.nullTreatmentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nullTreatmentSpecified {
            get {
                return this.nullTreatmentFieldSpecified;
            }
            set {
                this.nullTreatmentFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string otherBucketLabel {
            get {
                return this.otherBucketLabelField;
            }
            set {
                this.otherBucketLabelField = value;
            }
        }
        
        /// <remarks/>
        public string sourceColumnName {
            get {
                return this.sourceColumnNameField;
            }
            set {
                this.sourceColumnNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("values")]
        public ReportBucketFieldValue[] values {
            get {
                return this.valuesField;
            }
            set {
                this.valuesField = value;
            }
        }
    }
}
