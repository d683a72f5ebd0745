using System.Xml.Serialization;

namespace SalesForceAPI.SalesForceMetadata {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class CustomObject : Metadata {
        
        private ActionOverride[] actionOverridesField;

        private ArticleTypeTemplate[] articleTypeChannelDisplayField;

        private BusinessProcess[] businessProcessesField;

        private string customHelpField;

        private string customHelpPageField;

        private CustomSettingsType customSettingsTypeField;

        private bool customSettingsTypeFieldSpecified;

        private CustomSettingsVisibility customSettingsVisibilityField;

        private bool customSettingsVisibilityFieldSpecified;

        private DeploymentStatus deploymentStatusField;

        private bool deploymentStatusFieldSpecified;

        private bool deprecatedField;

        private bool deprecatedFieldSpecified;

        private string descriptionField;

        private bool enableActivitiesField;

        private bool enableActivitiesFieldSpecified;

        private bool enableDivisionsField;

        private bool enableDivisionsFieldSpecified;

        private bool enableEnhancedLookupField;

        private bool enableEnhancedLookupFieldSpecified;

        private bool enableFeedsField;

        private bool enableFeedsFieldSpecified;

        private bool enableHistoryField;

        private bool enableHistoryFieldSpecified;

        private bool enableReportsField;

        private bool enableReportsFieldSpecified;

        private FieldSet[] fieldSetsField;

        private CustomField[] fieldsField;

        private Gender genderField;

        private bool genderFieldSpecified;

        private bool householdField;

        private bool householdFieldSpecified;

        private string labelField;

        private ListView[] listViewsField;

        private CustomField nameFieldField;

        private NamedFilter[] namedFiltersField;

        private string pluralLabelField;

        private bool recordTypeTrackFeedHistoryField;

        private bool recordTypeTrackFeedHistoryFieldSpecified;

        private bool recordTypeTrackHistoryField;

        private bool recordTypeTrackHistoryFieldSpecified;

        private RecordType[] recordTypesField;

        private SearchLayouts searchLayoutsField;

        private SharingModel sharingModelField;

        private bool sharingModelFieldSpecified;

        private SharingReason[] sharingReasonsField;

        private SharingRecalculation[] sharingRecalculationsField;

        private StartsWith startsWithField;

        private bool startsWithFieldSpecified;

        private ValidationRule[] validationRulesField;

        private WebLink[] webLinksField;
        
        [System.Xml.Serialization.XmlElementAttribute("actionOverrides")]
        public ActionOverride[] actionOverrides {
            get {
                return this.actionOverridesField;
            }
            set {
                this.actionOverridesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("articleTypeTemplates", IsNullable=false)]
        public ArticleTypeTemplate[] articleTypeChannelDisplay {
            get {
                return this.articleTypeChannelDisplayField;
            }
            set {
                this.articleTypeChannelDisplayField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("businessProcesses")]
        public BusinessProcess[] businessProcesses {
            get {
                return this.businessProcessesField;
            }
            set {
                this.businessProcessesField = value;
            }
        }
        
        public string customHelp {
            get {
                return this.customHelpField;
            }
            set {
                this.customHelpField = value;
            }
        }
        
        public string customHelpPage {
            get {
                return this.customHelpPageField;
            }
            set {
                this.customHelpPageField = value;
            }
        }
        
        public CustomSettingsType customSettingsType {
            get {
                return this.customSettingsTypeField;
            }
            set {
                this.customSettingsTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool customSettingsTypeSpecified {
            get {
                return this.customSettingsTypeFieldSpecified;
            }
            set {
                this.customSettingsTypeFieldSpecified = value;
            }
        }
        
        public CustomSettingsVisibility customSettingsVisibility {
            get {
                return this.customSettingsVisibilityField;
            }
            set {
                this.customSettingsVisibilityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool customSettingsVisibilitySpecified {
            get {
                return this.customSettingsVisibilityFieldSpecified;
            }
            set {
                this.customSettingsVisibilityFieldSpecified = value;
            }
        }
        
        public DeploymentStatus deploymentStatus {
            get {
                return this.deploymentStatusField;
            }
            set {
                this.deploymentStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deploymentStatusSpecified {
            get {
                return this.deploymentStatusFieldSpecified;
            }
            set {
                this.deploymentStatusFieldSpecified = value;
            }
        }
        
        public bool deprecated {
            get {
                return this.deprecatedField;
            }
            set {
                this.deprecatedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deprecatedSpecified {
            get {
                return this.deprecatedFieldSpecified;
            }
            set {
                this.deprecatedFieldSpecified = value;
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
        
        public bool enableActivities {
            get {
                return this.enableActivitiesField;
            }
            set {
                this.enableActivitiesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableActivitiesSpecified {
            get {
                return this.enableActivitiesFieldSpecified;
            }
            set {
                this.enableActivitiesFieldSpecified = value;
            }
        }
        
        public bool enableDivisions {
            get {
                return this.enableDivisionsField;
            }
            set {
                this.enableDivisionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableDivisionsSpecified {
            get {
                return this.enableDivisionsFieldSpecified;
            }
            set {
                this.enableDivisionsFieldSpecified = value;
            }
        }
        
        public bool enableEnhancedLookup {
            get {
                return this.enableEnhancedLookupField;
            }
            set {
                this.enableEnhancedLookupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableEnhancedLookupSpecified {
            get {
                return this.enableEnhancedLookupFieldSpecified;
            }
            set {
                this.enableEnhancedLookupFieldSpecified = value;
            }
        }
        
        public bool enableFeeds {
            get {
                return this.enableFeedsField;
            }
            set {
                this.enableFeedsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableFeedsSpecified {
            get {
                return this.enableFeedsFieldSpecified;
            }
            set {
                this.enableFeedsFieldSpecified = value;
            }
        }
        
        public bool enableHistory {
            get {
                return this.enableHistoryField;
            }
            set {
                this.enableHistoryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableHistorySpecified {
            get {
                return this.enableHistoryFieldSpecified;
            }
            set {
                this.enableHistoryFieldSpecified = value;
            }
        }
        
        public bool enableReports {
            get {
                return this.enableReportsField;
            }
            set {
                this.enableReportsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableReportsSpecified {
            get {
                return this.enableReportsFieldSpecified;
            }
            set {
                this.enableReportsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("fieldSets")]
        public FieldSet[] fieldSets {
            get {
                return this.fieldSetsField;
            }
            set {
                this.fieldSetsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("fields")]
        public CustomField[] fields {
            get {
                return this.fieldsField;
            }
            set {
                this.fieldsField = value;
            }
        }
        
        public Gender gender {
            get {
                return this.genderField;
            }
            set {
                this.genderField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool genderSpecified {
            get {
                return this.genderFieldSpecified;
            }
            set {
                this.genderFieldSpecified = value;
            }
        }
        
        public bool household {
            get {
                return this.householdField;
            }
            set {
                this.householdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool householdSpecified {
            get {
                return this.householdFieldSpecified;
            }
            set {
                this.householdFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute("listViews")]
        public ListView[] listViews {
            get {
                return this.listViewsField;
            }
            set {
                this.listViewsField = value;
            }
        }
        
        public CustomField nameField {
            get {
                return this.nameFieldField;
            }
            set {
                this.nameFieldField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("namedFilters")]
        public NamedFilter[] namedFilters {
            get {
                return this.namedFiltersField;
            }
            set {
                this.namedFiltersField = value;
            }
        }
        
        public string pluralLabel {
            get {
                return this.pluralLabelField;
            }
            set {
                this.pluralLabelField = value;
            }
        }
        
        public bool recordTypeTrackFeedHistory {
            get {
                return this.recordTypeTrackFeedHistoryField;
            }
            set {
                this.recordTypeTrackFeedHistoryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool recordTypeTrackFeedHistorySpecified {
            get {
                return this.recordTypeTrackFeedHistoryFieldSpecified;
            }
            set {
                this.recordTypeTrackFeedHistoryFieldSpecified = value;
            }
        }
        
        public bool recordTypeTrackHistory {
            get {
                return this.recordTypeTrackHistoryField;
            }
            set {
                this.recordTypeTrackHistoryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool recordTypeTrackHistorySpecified {
            get {
                return this.recordTypeTrackHistoryFieldSpecified;
            }
            set {
                this.recordTypeTrackHistoryFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("recordTypes")]
        public RecordType[] recordTypes {
            get {
                return this.recordTypesField;
            }
            set {
                this.recordTypesField = value;
            }
        }

        public SearchLayouts searchLayouts {
            get {
                return this.searchLayoutsField;
            }
            set {
                this.searchLayoutsField = value;
            }
        }

        public SharingModel sharingModel {
            get {
                return this.sharingModelField;
            }
            set {
                this.sharingModelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sharingModelSpecified {
            get {
                return this.sharingModelFieldSpecified;
            }
            set {
                this.sharingModelFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("sharingReasons")]
        public SharingReason[] sharingReasons {
            get {
                return this.sharingReasonsField;
            }
            set {
                this.sharingReasonsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("sharingRecalculations")]
        public SharingRecalculation[] sharingRecalculations {
            get {
                return this.sharingRecalculationsField;
            }
            set {
                this.sharingRecalculationsField = value;
            }
        }
        
        public StartsWith startsWith {
            get {
                return this.startsWithField;
            }
            set {
                this.startsWithField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool startsWithSpecified {
            get {
                return this.startsWithFieldSpecified;
            }
            set {
                this.startsWithFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("validationRules")]
        public ValidationRule[] validationRules {
            get {
                return this.validationRulesField;
            }
            set {
                this.validationRulesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("webLinks")]
        public WebLink[] webLinks {
            get {
                return this.webLinksField;
            }
            set {
                this.webLinksField = value;
            }
        }
    }
}
