namespace SalesForceAPI.SalesForceMetadata {
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://soap.sforce.com/2006/04/metadata")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://soap.sforce.com/2006/04/metadata", IsNullable=false)]
    public class DebuggingHeader : System.Web.Services.Protocols.SoapHeader {
        private LogInfo[] categoriesField;

        private LogType debugLevelField;


        [System.Xml.Serialization.XmlElementAttribute("categories")]
        public LogInfo[] categories {
            get {
                return this.categoriesField;
            }
            set {
                this.categoriesField = value;
            }
        }

        public LogType debugLevel {
            get {
                return this.debugLevelField;
            }
            set {
                this.debugLevelField = value;
            }
        }
    }
    
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class LogInfo {
        private LogCategory categoryField;

        private LogCategoryLevel levelField;


        public LogCategory category {
            get {
                return this.categoryField;
            }
            set {
                this.categoryField = value;
            }
        }

        public LogCategoryLevel level {
            get {
                return this.levelField;
            }
            set {
                this.levelField = value;
            }
        }
    }
    
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class UpdateMetadata {
        private string currentNameField;

        private Metadata metadataField;


        public string currentName {
            get {
                return this.currentNameField;
            }
            set {
                this.currentNameField = value;
            }
        }

        public Metadata metadata {
            get {
                return this.metadataField;
            }
            set {
                this.metadataField = value;
            }
        }
    }
    
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CriteriaBasedSharingRule))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EntitlementTemplate))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AnalyticSnapshot))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomObjectCriteriaBasedSharingRule))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RemoteSiteSetting))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LeadCriteriaBasedSharingRule))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CampaignCriteriaBasedSharingRule))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MobileSettings))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Package))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SecuritySettings))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AccountCriteriaBasedSharingRule))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomSite))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OpportunityCriteriaBasedSharingRule))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Role))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ListView))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StaticResource))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Scontrol))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Folder))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DocumentFolder))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EmailFolder))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ApexComponent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ApexTrigger))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ApexClass))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EmailTemplate))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ApexPage))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Document))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DashboardFolder))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContactOwnerSharingRule))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OpportunityOwnerSharingRule))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CaseOwnerSharingRule))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LeadOwnerSharingRule))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CampaignOwnerSharingRule))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AccountOwnerSharingRule))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseSharingRule))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReportFolder))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OwnerSharingRule))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AccountTerritorySharingRule))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomObjectOwnerSharingRule))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomDataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RoleOrTerritory))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomObject))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Queue))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomLabels))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomLabel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BusinessProcess))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NamedFilter))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RecordType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SharingReason))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CaseCriteriaBasedSharingRule))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PicklistValue))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FieldSet))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomField))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContactSharingRules))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OpportunitySharingRules))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AccountSharingRules))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CaseSharingRules))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LeadSharingRules))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CampaignSharingRules))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AccountTerritorySharingRules))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomApplication))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomObjectSharingRules))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SharingRules))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExternalDataSource))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WorkflowAction))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WorkflowRule))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Group))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WorkflowTask))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WorkflowKnowledgePublish))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WorkflowOutboundMessage))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WorkflowSend))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HomePageComponent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Profile))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PermissionSet))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DataCategoryGroup))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Flow))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(HomePageLayout))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomObjectTranslation))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Translations))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dashboard))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Layout))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomPageWebLink))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Report))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ValidationRule))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WebLink))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReportType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomTab))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Workflow))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WorkflowAlert))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WorkflowFieldUpdate))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Letterhead))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomApplicationComponent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Territory))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Portal))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContactCriteriaBasedSharingRule))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MetadataWithContent))]
    public class Metadata {
        private string fullNameField;


        public string fullName {
            get {
                return this.fullNameField;
            }
            set {
                this.fullNameField = value;
            }
        }
    }
    
    [System.Serializable()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OpportunitySharingRules))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AccountSharingRules))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LeadSharingRules))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CaseSharingRules))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContactSharingRules))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomObjectSharingRules))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CampaignSharingRules))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AccountTerritorySharingRules))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class SharingRules : Metadata {
    }
    
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class CustomObjectSharingRules : SharingRules {
        private CustomObjectCriteriaBasedSharingRule[] criteriaBasedRulesField;

        private CustomObjectOwnerSharingRule[] ownerRulesField;


        [System.Xml.Serialization.XmlElementAttribute("criteriaBasedRules")]
        public CustomObjectCriteriaBasedSharingRule[] criteriaBasedRules {
            get {
                return this.criteriaBasedRulesField;
            }
            set {
                this.criteriaBasedRulesField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ownerRules")]
        public CustomObjectOwnerSharingRule[] ownerRules {
            get {
                return this.ownerRulesField;
            }
            set {
                this.ownerRulesField = value;
            }
        }
    }
    
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CaseOwnerSharingRule))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CampaignOwnerSharingRule))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContactOwnerSharingRule))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AccountOwnerSharingRule))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OpportunityOwnerSharingRule))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AccountTerritorySharingRule))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OwnerSharingRule))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomObjectOwnerSharingRule))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomObjectCriteriaBasedSharingRule))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AccountCriteriaBasedSharingRule))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CriteriaBasedSharingRule))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LeadOwnerSharingRule))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OpportunityCriteriaBasedSharingRule))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LeadCriteriaBasedSharingRule))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CampaignCriteriaBasedSharingRule))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContactCriteriaBasedSharingRule))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CaseCriteriaBasedSharingRule))]
    public class BaseSharingRule : Metadata {
        private SharedTo sharedToField;


        public SharedTo sharedTo {
            get {
                return this.sharedToField;
            }
            set {
                this.sharedToField = value;
            }
        }
    }
    
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LeadCriteriaBasedSharingRule))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomObjectCriteriaBasedSharingRule))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AccountCriteriaBasedSharingRule))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OpportunityCriteriaBasedSharingRule))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CampaignCriteriaBasedSharingRule))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ContactCriteriaBasedSharingRule))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CaseCriteriaBasedSharingRule))]
    public class CriteriaBasedSharingRule : BaseSharingRule {
        private FilterItem[] criteriaItemsField;


        [System.Xml.Serialization.XmlElementAttribute("criteriaItems")]
        public FilterItem[] criteriaItems {
            get {
                return this.criteriaItemsField;
            }
            set {
                this.criteriaItemsField = value;
            }
        }
    }
    
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class CustomObjectCriteriaBasedSharingRule : CriteriaBasedSharingRule {
        private string accessLevelField;

        private string booleanFilterField;

        private string nameField;


        public string accessLevel {
            get {
                return this.accessLevelField;
            }
            set {
                this.accessLevelField = value;
            }
        }

        public string booleanFilter {
            get {
                return this.booleanFilterField;
            }
            set {
                this.booleanFilterField = value;
            }
        }

        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
    
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class FilterItem {
        private string fieldField;

        private FilterOperation operationField;

        private string valueField1;

        private string valueFieldField;


        public string field {
            get {
                return this.fieldField;
            }
            set {
                this.fieldField = value;
            }
        }

        public FilterOperation operation {
            get {
                return this.operationField;
            }
            set {
                this.operationField = value;
            }
        }

        public string value {
            get {
                return this.valueField1;
            }
            set {
                this.valueField1 = value;
            }
        }

        public string valueField {
            get {
                return this.valueFieldField;
            }
            set {
                this.valueFieldField = value;
            }
        }
    }
}
