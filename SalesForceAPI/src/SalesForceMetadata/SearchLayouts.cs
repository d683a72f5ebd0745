using System.Xml.Serialization;

namespace SalesForceAPI.SalesForceMetadata {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class SearchLayouts {

        private string[] customTabListAdditionalFieldsField;

        private string[] excludedStandardButtonsField;

        private string[] listViewButtonsField;

        private string[] lookupDialogsAdditionalFieldsField;

        private string[] lookupFilterFieldsField;

        private string[] lookupPhoneDialogsAdditionalFieldsField;

        private string[] searchFilterFieldsField;

        private string[] searchResultsAdditionalFieldsField;

        private string[] searchResultsCustomButtonsField;
        
        [System.Xml.Serialization.XmlElementAttribute("customTabListAdditionalFields")]
        public string[] customTabListAdditionalFields {
            get {
                return this.customTabListAdditionalFieldsField;
            }
            set {
                this.customTabListAdditionalFieldsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("excludedStandardButtons")]
        public string[] excludedStandardButtons {
            get {
                return this.excludedStandardButtonsField;
            }
            set {
                this.excludedStandardButtonsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("listViewButtons")]
        public string[] listViewButtons {
            get {
                return this.listViewButtonsField;
            }
            set {
                this.listViewButtonsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("lookupDialogsAdditionalFields")]
        public string[] lookupDialogsAdditionalFields {
            get {
                return this.lookupDialogsAdditionalFieldsField;
            }
            set {
                this.lookupDialogsAdditionalFieldsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("lookupFilterFields")]
        public string[] lookupFilterFields {
            get {
                return this.lookupFilterFieldsField;
            }
            set {
                this.lookupFilterFieldsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("lookupPhoneDialogsAdditionalFields")]
        public string[] lookupPhoneDialogsAdditionalFields {
            get {
                return this.lookupPhoneDialogsAdditionalFieldsField;
            }
            set {
                this.lookupPhoneDialogsAdditionalFieldsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("searchFilterFields")]
        public string[] searchFilterFields {
            get {
                return this.searchFilterFieldsField;
            }
            set {
                this.searchFilterFieldsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("searchResultsAdditionalFields")]
        public string[] searchResultsAdditionalFields {
            get {
                return this.searchResultsAdditionalFieldsField;
            }
            set {
                this.searchResultsAdditionalFieldsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("searchResultsCustomButtons")]
        public string[] searchResultsCustomButtons {
            get {
                return this.searchResultsCustomButtonsField;
            }
            set {
                this.searchResultsCustomButtonsField = value;
            }
        }
    }
}
