/*
 * Types of the metadata service's schema that the proxy classes in this folder name and that no
 * file held: enums and classes of the schema, with no members beyond those callers use. Classes
 * listed as XmlInclude of another type derive from it, so the serializer accepts them.
 */
namespace SalesForceAPI.SalesForceMetadata
{
    using System.Xml.Serialization;

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public enum APIAccessLevel {  }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public enum ActionEmailRecipientTypes {  }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public enum ActionEmailSenderType {  }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public enum ActionOverrideType {  }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public enum ActionTaskAssignedToTypes {  }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public enum AuthenticationProtocol {  }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public enum Channel {  }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public enum ChartAxis {  }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public enum ChartBackgroundDirection {  }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public enum ChartLegendPosition {  }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public enum ChartPosition {  }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public enum ChartRangeType {  }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public enum ChartType {  }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public enum ChartUnits {  }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public enum CurrencyIsoCode {  }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public enum CustomSettingsType {  }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public enum CustomSettingsVisibility {  }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public enum DashboardComponentFilter {  }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public enum DashboardComponentSize {  }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public enum DashboardComponentType {  }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public enum DashboardFilterOperation {  }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public enum DashboardType {  }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public enum DeleteConstraint {  }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public enum DeploymentStatus {  }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public enum Encoding {  }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public enum EncryptedFieldMaskChar {  }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public enum EncryptedFieldMaskType {  }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public enum ExternalDataSourceType {  }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public enum ExternalPrincipalType {  }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public enum FieldType { Text }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public enum FieldUpdateOperation {  }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public enum FilterOperation {  }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public enum FilterScope {  }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public enum FlowDataType {  }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public enum ForecastCategories {  }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public enum Gender {  }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public enum Language {  }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public enum LayoutHeader {  }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public enum LayoutSectionStyle {  }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public enum LetterheadHorizontalAlignment {  }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public enum LetterheadVerticalAlignment {  }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public enum LogCategory {  }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public enum LogCategoryLevel {  }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public enum LogType {  }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public enum LookupValueType {  }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public enum PortalRoles {  }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public enum PortalType {  }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public enum ReportAggregateDatatype {  }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public enum ReportBucketFieldNullTreatment {  }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public enum ReportBucketFieldType {  }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public enum ReportChartSize {  }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public enum ReportFormat {  }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public enum ReportSummaryType {  }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public enum SendAction {  }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public enum SessionTimeout {  }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public enum ShareAccessLevelNoNone {  }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public enum ShareAccessLevelReadEdit {  }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public enum SharingModel {  }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public enum SiteRedirect {  }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public enum SortOrder {  }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public enum StartsWith {  }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public enum SummaryLayoutStyle {  }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public enum SummaryOperations {  }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public enum Template {  }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public enum TreatBlanksAs {  }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public enum UiBehavior {  }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public enum WebLinkAvailability {  }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public enum WebLinkDisplayType {  }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public enum WebLinkPosition {  }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public enum WebLinkType {  }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public enum WebLinkWindowType {  }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class AccountCriteriaBasedSharingRule : CriteriaBasedSharingRule { }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class AccountOwnerSharingRule : OwnerSharingRule { }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class AccountTerritorySharingRule : BaseSharingRule { }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class AnalyticSnapshot : Metadata { }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class ApexClass : Metadata { }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class ApexComponent : Metadata { }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class ApexPage : Metadata { }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class ApexTrigger : Metadata { }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class CampaignOwnerSharingRule : OwnerSharingRule { }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class CaseOwnerSharingRule : OwnerSharingRule { }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class ContactOwnerSharingRule : OwnerSharingRule { }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class CustomDataTypeComponent { }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class CustomLabel : Metadata { }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class CustomLabels : Metadata { }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class CustomObjectOwnerSharingRule : OwnerSharingRule { }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class CustomObjectTranslation : Metadata { }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class DashboardFolder : Metadata { }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class DataCategoryGroup : Metadata { }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class Document : Metadata { }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class DocumentFolder : Metadata { }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class EmailFolder : Metadata { }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class EmailTemplate : Metadata { }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class EntitlementTemplate : Metadata { }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class FlowAssignment : FlowElement { }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class FlowChoice : FlowElement { }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class FlowConstant : FlowElement { }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class FlowDecision : FlowElement { }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class FlowDynamicChoiceSet : FlowElement { }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class FlowRecordCreate : FlowElement { }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class FlowRecordDelete : FlowElement { }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class FlowRecordLookup : FlowElement { }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class FlowRecordUpdate : FlowElement { }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class FlowRule : FlowElement { }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class FlowScreen : FlowElement { }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class FlowScreenField : FlowElement { }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class FlowStep : FlowElement { }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class FlowSubflow : FlowElement { }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class Folder : Metadata { }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class Group : Metadata { }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class HomePageComponent : Metadata { }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class HomePageLayout : Metadata { }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class KnowledgeWorkflowAction { }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class LeadOwnerSharingRule : OwnerSharingRule { }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class MetadataWithContent : Metadata { }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class MobileSettings : Metadata { }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class OpportunityCriteriaBasedSharingRule : CriteriaBasedSharingRule { }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class OpportunityOwnerSharingRule : OwnerSharingRule { }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class OwnerSharingRule : BaseSharingRule { }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class PermissionSet : Metadata { }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class Profile : Metadata { }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class Queue : Metadata { }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class ReportCrossFilter { }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class ReportFilter { }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class ReportFolder : Metadata { }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class ReportGrouping { }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class ReportParam { }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class ReportTimeFrameFilter { }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class ReportType : Metadata { }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class Scontrol : Metadata { }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class SecuritySettings : Metadata { }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class SharedTo { }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class StaticResource : Metadata { }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class Translations : Metadata { }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class WebLink : Metadata { }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class WorkflowAction : Metadata { }

    [XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
    public class WorkflowRule : Metadata { }
}
