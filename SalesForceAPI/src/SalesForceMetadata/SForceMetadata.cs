using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Management;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
namespace SalesForceAPI.SalesForceMetadata {
        /// <remarks/>
        [GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
        [Serializable()]
        [DebuggerStepThroughAttribute()]
        [DesignerCategoryAttribute("code")]
        [XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
        public class ValidationRule : Metadata {
            
            private bool activeField;
            
            private string descriptionField;
            
            private string errorConditionFormulaField;
            
            private string errorDisplayFieldField;
            
            private string errorMessageField;

            /// <remarks/>
            public bool active {
                get {
                    return this.activeField;
                }
                set {
                    this.activeField = value;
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
            public string errorConditionFormula {
                get {
                    return this.errorConditionFormulaField;
                }
                set {
                    this.errorConditionFormulaField = value;
                }
            }
            
            /// <remarks/>
            public string errorDisplayField {
                get {
                    return this.errorDisplayFieldField;
                }
                set {
                    this.errorDisplayFieldField = value;
                }
            }
            
            /// <remarks/>
            public string errorMessage {
                get {
                    return this.errorMessageField;
                }
                set {
                    this.errorMessageField = value;
                }
            }
        }
        
        /// <remarks/>
        [GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
        [Serializable()]
        [DebuggerStepThroughAttribute()]
        [DesignerCategoryAttribute("code")]
        [XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
        public class SharingReason : Metadata {
            
            private string labelField;

            /// <remarks/>
            public string label {
                get {
                    return this.labelField;
                }
                set {
                    this.labelField = value;
                }
            }
        }
        
        /// <remarks/>
        [GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
        [Serializable()]
        [DebuggerStepThroughAttribute()]
        [DesignerCategoryAttribute("code")]
        [XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
        public class RecordType : Metadata {
            
            private bool activeField;
            
            private string businessProcessField;
            
            private string descriptionField;
            
            private string labelField;
            
            private RecordTypePicklistValue[] picklistValuesField;

            /// <remarks/>
            public bool active {
                get {
                    return this.activeField;
                }
                set {
                    this.activeField = value;
                }
            }
            
            /// <remarks/>
            public string businessProcess {
                get {
                    return this.businessProcessField;
                }
                set {
                    this.businessProcessField = value;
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
            public string label {
                get {
                    return this.labelField;
                }
                set {
                    this.labelField = value;
                }
            }
            
            /// <remarks/>
            [XmlElementAttribute("picklistValues")]
            public RecordTypePicklistValue[] picklistValues {
                get {
                    return this.picklistValuesField;
                }
                set {
                    this.picklistValuesField = value;
                }
            }
        }
        
        /// <remarks/>
        [GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
        [Serializable()]
        [DebuggerStepThroughAttribute()]
        [DesignerCategoryAttribute("code")]
        [XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
        public class RecordTypePicklistValue {
            
            private string picklistField;
            
            private PicklistValue[] valuesField;

            /// <remarks/>
            public string picklist {
                get {
                    return this.picklistField;
                }
                set {
                    this.picklistField = value;
                }
            }
            
            /// <remarks/>
            [XmlElementAttribute("values")]
            public PicklistValue[] values {
                get {
                    return this.valuesField;
                }
                set {
                    this.valuesField = value;
                }
            }
        }
        
        /// <remarks/>
        [GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
        [Serializable()]
        [DebuggerStepThroughAttribute()]
        [DesignerCategoryAttribute("code")]
        [XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
        public class PicklistValue : Metadata {
            
            private bool allowEmailField;
            
            private bool allowEmailFieldSpecified;
            
            private bool closedField;
            
            private bool closedFieldSpecified;
            
            private string colorField;
            
            private string[] controllingFieldValuesField;
            
            private bool convertedField;
            
            private bool convertedFieldSpecified;
            
            private bool cssExposedField;
            
            private bool cssExposedFieldSpecified;
            
            private bool defaultField;
            
            private string descriptionField;
            
            private ForecastCategories forecastCategoryField;
            
            private bool forecastCategoryFieldSpecified;
            
            private bool highPriorityField;
            
            private bool highPriorityFieldSpecified;
            
            private int probabilityField;
            
            private bool probabilityFieldSpecified;
            
            private string reverseRoleField;
            
            private bool reviewedField;
            
            private bool reviewedFieldSpecified;
            
            private bool wonField;
            
            private bool wonFieldSpecified;

            /// <remarks/>
            public bool allowEmail {
                get {
                    return this.allowEmailField;
                }
                set {
                    this.allowEmailField = value;
                }
            }
            
            /// <remarks/>
            [XmlIgnoreAttribute()]
            public bool allowEmailSpecified {
                get {
                    return this.allowEmailFieldSpecified;
                }
                set {
                    this.allowEmailFieldSpecified = value;
                }
            }
            
            /// <remarks/>
            public bool closed {
                get {
                    return this.closedField;
                }
                set {
                    this.closedField = value;
                }
            }
            
            /// <remarks/>
            [XmlIgnoreAttribute()]
            public bool closedSpecified {
                get {
                    return this.closedFieldSpecified;
                }
                set {
                    this.closedFieldSpecified = value;
                }
            }
            
            /// <remarks/>
            public string color {
                get {
                    return this.colorField;
                }
                set {
                    this.colorField = value;
                }
            }
            
            /// <remarks/>
            [XmlElementAttribute("controllingFieldValues")]
            public string[] controllingFieldValues {
                get {
                    return this.controllingFieldValuesField;
                }
                set {
                    this.controllingFieldValuesField = value;
                }
            }
            
            /// <remarks/>
            public bool converted {
                get {
                    return this.convertedField;
                }
                set {
                    this.convertedField = value;
                }
            }
            
            /// <remarks/>
            [XmlIgnoreAttribute()]
            public bool convertedSpecified {
                get {
                    return this.convertedFieldSpecified;
                }
                set {
                    this.convertedFieldSpecified = value;
                }
            }
            
            /// <remarks/>
            public bool cssExposed {
                get {
                    return this.cssExposedField;
                }
                set {
                    this.cssExposedField = value;
                }
            }
            
            /// <remarks/>
            [XmlIgnoreAttribute()]
            public bool cssExposedSpecified {
                get {
                    return this.cssExposedFieldSpecified;
                }
                set {
                    this.cssExposedFieldSpecified = value;
                }
            }
            
            /// <remarks/>
            public bool @default {
                get {
                    return this.defaultField;
                }
                set {
                    this.defaultField = value;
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
            public ForecastCategories forecastCategory {
                get {
                    return this.forecastCategoryField;
                }
                set {
                    this.forecastCategoryField = value;
                }
            }
            
            /// <remarks/>
            [XmlIgnoreAttribute()]
            public bool forecastCategorySpecified {
                get {
                    return this.forecastCategoryFieldSpecified;
                }
                set {
                    this.forecastCategoryFieldSpecified = value;
                }
            }
            
            /// <remarks/>
            public bool highPriority {
                get {
                    return this.highPriorityField;
                }
                set {
                    this.highPriorityField = value;
                }
            }
            
            /// <remarks/>
            [XmlIgnoreAttribute()]
            public bool highPrioritySpecified {
                get {
                    return this.highPriorityFieldSpecified;
                }
                set {
                    this.highPriorityFieldSpecified = value;
                }
            }
            
            /// <remarks/>
            public int probability {
                get {
                    return this.probabilityField;
                }
                set {
                    this.probabilityField = value;
                }
            }
            
            /// <remarks/>
            [XmlIgnoreAttribute()]
            public bool probabilitySpecified {
                get {
                    return this.probabilityFieldSpecified;
                }
                set {
                    this.probabilityFieldSpecified = value;
                }
            }
            
            /// <remarks/>
            public string reverseRole {
                get {
                    return this.reverseRoleField;
                }
                set {
                    this.reverseRoleField = value;
                }
            }
            
            /// <remarks/>
            public bool reviewed {
                get {
                    return this.reviewedField;
                }
                set {
                    this.reviewedField = value;
                }
            }
            
            /// <remarks/>
            [XmlIgnoreAttribute()]
            public bool reviewedSpecified {
                get {
                    return this.reviewedFieldSpecified;
                }
                set {
                    this.reviewedFieldSpecified = value;
                }
            }
            
            /// <remarks/>
            public bool won {
                get {
                    return this.wonField;
                }
                set {
                    this.wonField = value;
                }
            }
            
            /// <remarks/>
            [XmlIgnoreAttribute()]
            public bool wonSpecified {
                get {
                    return this.wonFieldSpecified;
                }
                set {
                    this.wonFieldSpecified = value;
                }
            }
        }
        
        /// <remarks/>
        [GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
        [Serializable()]
        [DebuggerStepThroughAttribute()]
        [DesignerCategoryAttribute("code")]
        [XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
        public class NamedFilter : Metadata {
            
            private bool activeField;
            
            private string booleanFilterField;
            
            private string descriptionField;
            
            private string errorMessageField;
            
            private string fieldField;
            
            private FilterItem[] filterItemsField;
            
            private string infoMessageField;
            
            private bool isOptionalField;
            
            private string nameField;
            
            private string sourceObjectField;

            /// <remarks/>
            public bool active {
                get {
                    return this.activeField;
                }
                set {
                    this.activeField = value;
                }
            }
            
            /// <remarks/>
            public string booleanFilter {
                get {
                    return this.booleanFilterField;
                }
                set {
                    this.booleanFilterField = value;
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
            public string errorMessage {
                get {
                    return this.errorMessageField;
                }
                set {
                    this.errorMessageField = value;
                }
            }
            
            /// <remarks/>
            public string field {
                get {
                    return this.fieldField;
                }
                set {
                    this.fieldField = value;
                }
            }
            
            /// <remarks/>
            [XmlElementAttribute("filterItems")]
            public FilterItem[] filterItems {
                get {
                    return this.filterItemsField;
                }
                set {
                    this.filterItemsField = value;
                }
            }
            
            /// <remarks/>
            public string infoMessage {
                get {
                    return this.infoMessageField;
                }
                set {
                    this.infoMessageField = value;
                }
            }
            
            /// <remarks/>
            public bool isOptional {
                get {
                    return this.isOptionalField;
                }
                set {
                    this.isOptionalField = value;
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
            public string sourceObject {
                get {
                    return this.sourceObjectField;
                }
                set {
                    this.sourceObjectField = value;
                }
            }
        }
        
        /// <remarks/>
        [GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
        [Serializable()]
        [DebuggerStepThroughAttribute()]
        [DesignerCategoryAttribute("code")]
        [XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
        public class ListView : Metadata {
            
            private string booleanFilterField;
            
            private string[] columnsField;
            
            private string divisionField;
            
            private FilterScope filterScopeField;
            
            private ListViewFilter[] filtersField;
            
            private string labelField;
            
            private Language languageField;
            
            private bool languageFieldSpecified;
            
            private string queueField;
            
            private SharedTo sharedToField;

            /// <remarks/>
            public string booleanFilter {
                get {
                    return this.booleanFilterField;
                }
                set {
                    this.booleanFilterField = value;
                }
            }
            
            /// <remarks/>
            [XmlElementAttribute("columns")]
            public string[] columns {
                get {
                    return this.columnsField;
                }
                set {
                    this.columnsField = value;
                }
            }
            
            /// <remarks/>
            public string division {
                get {
                    return this.divisionField;
                }
                set {
                    this.divisionField = value;
                }
            }
            
            /// <remarks/>
            public FilterScope filterScope {
                get {
                    return this.filterScopeField;
                }
                set {
                    this.filterScopeField = value;
                }
            }
            
            /// <remarks/>
            [XmlElementAttribute("filters")]
            public ListViewFilter[] filters {
                get {
                    return this.filtersField;
                }
                set {
                    this.filtersField = value;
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
            public Language language {
                get {
                    return this.languageField;
                }
                set {
                    this.languageField = value;
                }
            }
            
            /// <remarks/>
            [XmlIgnoreAttribute()]
            public bool languageSpecified {
                get {
                    return this.languageFieldSpecified;
                }
                set {
                    this.languageFieldSpecified = value;
                }
            }
            
            /// <remarks/>
            public string queue {
                get {
                    return this.queueField;
                }
                set {
                    this.queueField = value;
                }
            }
            
            /// <remarks/>
            public SharedTo sharedTo {
                get {
                    return this.sharedToField;
                }
                set {
                    this.sharedToField = value;
                }
            }
        }
        
        /// <remarks/>
        [GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
        [Serializable()]
        [DebuggerStepThroughAttribute()]
        [DesignerCategoryAttribute("code")]
        [XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
        public class ListViewFilter {
            
            private string fieldField;
            
            private FilterOperation operationField;
            
            private string valueField;

            /// <remarks/>
            public string field {
                get {
                    return this.fieldField;
                }
                set {
                    this.fieldField = value;
                }
            }
            
            /// <remarks/>
            public FilterOperation operation {
                get {
                    return this.operationField;
                }
                set {
                    this.operationField = value;
                }
            }
            
            /// <remarks/>
            public string value {
                get {
                    return this.valueField;
                }
                set {
                    this.valueField = value;
                }
            }
        }
}
