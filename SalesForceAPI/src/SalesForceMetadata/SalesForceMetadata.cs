namespace SalesForceAPI.SalesForceMetadata {
    using System;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class SessionSettings {
        
        private bool disableTimeoutWarningField;
        
        private bool disableTimeoutWarningFieldSpecified;
        
        private bool enableCacheAndAutocompleteField;
        
        private bool enableCacheAndAutocompleteFieldSpecified;
        
        private bool enableClickjackNonsetupSFDCField;
        
        private bool enableClickjackNonsetupSFDCFieldSpecified;
        
        private bool enableClickjackNonsetupUserField;
        
        private bool enableClickjackNonsetupUserFieldSpecified;
        
        private bool enableSMSIdentityField;
        
        private bool enableSMSIdentityFieldSpecified;
        
        private bool forceReloginField;
        
        private bool forceReloginFieldSpecified;
        
        private bool lockSessionsToIpField;
        
        private bool lockSessionsToIpFieldSpecified;
        
        private SessionTimeout sessionTimeoutField;
        
        private bool sessionTimeoutFieldSpecified;
        
        public bool disableTimeoutWarning {
            get {
                return this.disableTimeoutWarningField;
            }
            set {
                this.disableTimeoutWarningField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool disableTimeoutWarningSpecified {
            get {
                return this.disableTimeoutWarningFieldSpecified;
            }
            set {
                this.disableTimeoutWarningFieldSpecified = value;
            }
        }
        
        public bool enableCacheAndAutocomplete {
            get {
                return this.enableCacheAndAutocompleteField;
            }
            set {
                this.enableCacheAndAutocompleteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableCacheAndAutocompleteSpecified {
            get {
                return this.enableCacheAndAutocompleteFieldSpecified;
            }
            set {
                this.enableCacheAndAutocompleteFieldSpecified = value;
            }
        }
        
        public bool enableClickjackNonsetupSFDC {
            get {
                return this.enableClickjackNonsetupSFDCField;
            }
            set {
                this.enableClickjackNonsetupSFDCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableClickjackNonsetupSFDCSpecified {
            get {
                return this.enableClickjackNonsetupSFDCFieldSpecified;
            }
            set {
                this.enableClickjackNonsetupSFDCFieldSpecified = value;
            }
        }
        
        public bool enableClickjackNonsetupUser {
            get {
                return this.enableClickjackNonsetupUserField;
            }
            set {
                this.enableClickjackNonsetupUserField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableClickjackNonsetupUserSpecified {
            get {
                return this.enableClickjackNonsetupUserFieldSpecified;
            }
            set {
                this.enableClickjackNonsetupUserFieldSpecified = value;
            }
        }
        
        public bool enableSMSIdentity {
            get {
                return this.enableSMSIdentityField;
            }
            set {
                this.enableSMSIdentityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableSMSIdentitySpecified {
            get {
                return this.enableSMSIdentityFieldSpecified;
            }
            set {
                this.enableSMSIdentityFieldSpecified = value;
            }
        }
        
        public bool forceRelogin {
            get {
                return this.forceReloginField;
            }
            set {
                this.forceReloginField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forceReloginSpecified {
            get {
                return this.forceReloginFieldSpecified;
            }
            set {
                this.forceReloginFieldSpecified = value;
            }
        }
        
        public bool lockSessionsToIp {
            get {
                return this.lockSessionsToIpField;
            }
            set {
                this.lockSessionsToIpField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lockSessionsToIpSpecified {
            get {
                return this.lockSessionsToIpFieldSpecified;
            }
            set {
                this.lockSessionsToIpFieldSpecified = value;
            }
        }
        
        public SessionTimeout sessionTimeout {
            get {
                return this.sessionTimeoutField;
            }
            set {
                this.sessionTimeoutField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sessionTimeoutSpecified {
            get {
                return this.sessionTimeoutFieldSpecified;
            }
            set {
                this.sessionTimeoutFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class CustomSite : Metadata {
        
        private bool activeField;
        
        private bool allowHomePageField;
        
        private bool allowStandardAnswersPagesField;
        
        private bool allowStandardAnswersPagesFieldSpecified;
        
        private bool allowStandardIdeasPagesField;
        
        private bool allowStandardLookupsField;
        
        private bool allowStandardSearchField;
        
        private string analyticsTrackingCodeField;
        
        private string authorizationRequiredPageField;
        
        private string bandwidthExceededPageField;
        
        private string changePasswordPageField;
        
        private SiteWebAddress[] customWebAddressesField;
        
        private string descriptionField;
        
        private string favoriteIconField;
        
        private string fileNotFoundPageField;
        
        private string genericErrorPageField;
        
        private string guestProfileField;
        
        private string inMaintenancePageField;
        
        private string inactiveIndexPageField;
        
        private string indexPageField;
        
        private string masterLabelField;
        
        private string myProfilePageField;
        
        private string portalField;
        
        private bool requireInsecurePortalAccessField;
        
        private string robotsTxtPageField;
        
        private string rootComponentField;
        
        private string serverIsDownField;
        
        private string siteAdminField;
        
        private SiteRedirectMapping[] siteRedirectMappingsField;
        
        private string siteTemplateField;
        
        private string subdomainField;
        
        private string urlPathPrefixField;
        
        public bool active {
            get {
                return this.activeField;
            }
            set {
                this.activeField = value;
            }
        }
        
        public bool allowHomePage {
            get {
                return this.allowHomePageField;
            }
            set {
                this.allowHomePageField = value;
            }
        }
        
        public bool allowStandardAnswersPages {
            get {
                return this.allowStandardAnswersPagesField;
            }
            set {
                this.allowStandardAnswersPagesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowStandardAnswersPagesSpecified {
            get {
                return this.allowStandardAnswersPagesFieldSpecified;
            }
            set {
                this.allowStandardAnswersPagesFieldSpecified = value;
            }
        }
        
        public bool allowStandardIdeasPages {
            get {
                return this.allowStandardIdeasPagesField;
            }
            set {
                this.allowStandardIdeasPagesField = value;
            }
        }
        
        public bool allowStandardLookups {
            get {
                return this.allowStandardLookupsField;
            }
            set {
                this.allowStandardLookupsField = value;
            }
        }
        
        public bool allowStandardSearch {
            get {
                return this.allowStandardSearchField;
            }
            set {
                this.allowStandardSearchField = value;
            }
        }
        
        public string analyticsTrackingCode {
            get {
                return this.analyticsTrackingCodeField;
            }
            set {
                this.analyticsTrackingCodeField = value;
            }
        }
        
        public string authorizationRequiredPage {
            get {
                return this.authorizationRequiredPageField;
            }
            set {
                this.authorizationRequiredPageField = value;
            }
        }
        
        public string bandwidthExceededPage {
            get {
                return this.bandwidthExceededPageField;
            }
            set {
                this.bandwidthExceededPageField = value;
            }
        }
        
        public string changePasswordPage {
            get {
                return this.changePasswordPageField;
            }
            set {
                this.changePasswordPageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("customWebAddresses")]
        public SiteWebAddress[] customWebAddresses {
            get {
                return this.customWebAddressesField;
            }
            set {
                this.customWebAddressesField = value;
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
        
        public string favoriteIcon {
            get {
                return this.favoriteIconField;
            }
            set {
                this.favoriteIconField = value;
            }
        }
        
        public string fileNotFoundPage {
            get {
                return this.fileNotFoundPageField;
            }
            set {
                this.fileNotFoundPageField = value;
            }
        }
        
        public string genericErrorPage {
            get {
                return this.genericErrorPageField;
            }
            set {
                this.genericErrorPageField = value;
            }
        }
        
        public string guestProfile {
            get {
                return this.guestProfileField;
            }
            set {
                this.guestProfileField = value;
            }
        }
        
        public string inMaintenancePage {
            get {
                return this.inMaintenancePageField;
            }
            set {
                this.inMaintenancePageField = value;
            }
        }
        
        public string inactiveIndexPage {
            get {
                return this.inactiveIndexPageField;
            }
            set {
                this.inactiveIndexPageField = value;
            }
        }
        
        public string indexPage {
            get {
                return this.indexPageField;
            }
            set {
                this.indexPageField = value;
            }
        }
        
        public string masterLabel {
            get {
                return this.masterLabelField;
            }
            set {
                this.masterLabelField = value;
            }
        }
        
        public string myProfilePage {
            get {
                return this.myProfilePageField;
            }
            set {
                this.myProfilePageField = value;
            }
        }
        
        public string portal {
            get {
                return this.portalField;
            }
            set {
                this.portalField = value;
            }
        }
        
        public bool requireInsecurePortalAccess {
            get {
                return this.requireInsecurePortalAccessField;
            }
            set {
                this.requireInsecurePortalAccessField = value;
            }
        }
        
        public string robotsTxtPage {
            get {
                return this.robotsTxtPageField;
            }
            set {
                this.robotsTxtPageField = value;
            }
        }
        
        public string rootComponent {
            get {
                return this.rootComponentField;
            }
            set {
                this.rootComponentField = value;
            }
        }
        
        public string serverIsDown {
            get {
                return this.serverIsDownField;
            }
            set {
                this.serverIsDownField = value;
            }
        }
        
        public string siteAdmin {
            get {
                return this.siteAdminField;
            }
            set {
                this.siteAdminField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("siteRedirectMappings")]
        public SiteRedirectMapping[] siteRedirectMappings {
            get {
                return this.siteRedirectMappingsField;
            }
            set {
                this.siteRedirectMappingsField = value;
            }
        }
        
        public string siteTemplate {
            get {
                return this.siteTemplateField;
            }
            set {
                this.siteTemplateField = value;
            }
        }
        
        public string subdomain {
            get {
                return this.subdomainField;
            }
            set {
                this.subdomainField = value;
            }
        }
        
        public string urlPathPrefix {
            get {
                return this.urlPathPrefixField;
            }
            set {
                this.urlPathPrefixField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class SiteWebAddress {
        
        private string certificateField;
        
        private string domainNameField;
        
        private bool primaryField;
        
        public string certificate {
            get {
                return this.certificateField;
            }
            set {
                this.certificateField = value;
            }
        }
        
        public string domainName {
            get {
                return this.domainNameField;
            }
            set {
                this.domainNameField = value;
            }
        }
        
        public bool primary {
            get {
                return this.primaryField;
            }
            set {
                this.primaryField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class SiteRedirectMapping {
        
        private SiteRedirect actionField;
        
        private bool isActiveField;
        
        private bool isActiveFieldSpecified;
        
        private string sourceField;
        
        private string targetField;
        
        public SiteRedirect action {
            get {
                return this.actionField;
            }
            set {
                this.actionField = value;
            }
        }
        
        public bool isActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isActiveSpecified {
            get {
                return this.isActiveFieldSpecified;
            }
            set {
                this.isActiveFieldSpecified = value;
            }
        }
        
        public string source {
            get {
                return this.sourceField;
            }
            set {
                this.sourceField = value;
            }
        }
        
        public string target {
            get {
                return this.targetField;
            }
            set {
                this.targetField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class Package : Metadata {
        
        private APIAccessLevel apiAccessLevelField;
        
        private bool apiAccessLevelFieldSpecified;
        
        private string descriptionField;
        
        private string namespacePrefixField;
        
        private ProfileObjectPermissions[] objectPermissionsField;
        
        private string postInstallClassField;
        
        private string setupWeblinkField;
        
        private PackageTypeMembers[] typesField;
        
        private string uninstallClassField;
        
        private string versionField;
        
        public APIAccessLevel apiAccessLevel {
            get {
                return this.apiAccessLevelField;
            }
            set {
                this.apiAccessLevelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool apiAccessLevelSpecified {
            get {
                return this.apiAccessLevelFieldSpecified;
            }
            set {
                this.apiAccessLevelFieldSpecified = value;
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
        
        public string namespacePrefix {
            get {
                return this.namespacePrefixField;
            }
            set {
                this.namespacePrefixField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("objectPermissions")]
        public ProfileObjectPermissions[] objectPermissions {
            get {
                return this.objectPermissionsField;
            }
            set {
                this.objectPermissionsField = value;
            }
        }
        
        public string postInstallClass {
            get {
                return this.postInstallClassField;
            }
            set {
                this.postInstallClassField = value;
            }
        }
        
        public string setupWeblink {
            get {
                return this.setupWeblinkField;
            }
            set {
                this.setupWeblinkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("types")]
        public PackageTypeMembers[] types {
            get {
                return this.typesField;
            }
            set {
                this.typesField = value;
            }
        }
        
        public string uninstallClass {
            get {
                return this.uninstallClassField;
            }
            set {
                this.uninstallClassField = value;
            }
        }
        
        public string version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class ProfileObjectPermissions {
        
        private bool allowCreateField;
        
        private bool allowCreateFieldSpecified;
        
        private bool allowDeleteField;
        
        private bool allowDeleteFieldSpecified;
        
        private bool allowEditField;
        
        private bool allowEditFieldSpecified;
        
        private bool allowReadField;
        
        private bool allowReadFieldSpecified;
        
        private bool modifyAllRecordsField;
        
        private bool modifyAllRecordsFieldSpecified;
        
        private string objectField;
        
        private bool viewAllRecordsField;
        
        private bool viewAllRecordsFieldSpecified;
        
        public bool allowCreate {
            get {
                return this.allowCreateField;
            }
            set {
                this.allowCreateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowCreateSpecified {
            get {
                return this.allowCreateFieldSpecified;
            }
            set {
                this.allowCreateFieldSpecified = value;
            }
        }
        
        public bool allowDelete {
            get {
                return this.allowDeleteField;
            }
            set {
                this.allowDeleteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowDeleteSpecified {
            get {
                return this.allowDeleteFieldSpecified;
            }
            set {
                this.allowDeleteFieldSpecified = value;
            }
        }
        
        public bool allowEdit {
            get {
                return this.allowEditField;
            }
            set {
                this.allowEditField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowEditSpecified {
            get {
                return this.allowEditFieldSpecified;
            }
            set {
                this.allowEditFieldSpecified = value;
            }
        }
        
        public bool allowRead {
            get {
                return this.allowReadField;
            }
            set {
                this.allowReadField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowReadSpecified {
            get {
                return this.allowReadFieldSpecified;
            }
            set {
                this.allowReadFieldSpecified = value;
            }
        }
        
        public bool modifyAllRecords {
            get {
                return this.modifyAllRecordsField;
            }
            set {
                this.modifyAllRecordsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool modifyAllRecordsSpecified {
            get {
                return this.modifyAllRecordsFieldSpecified;
            }
            set {
                this.modifyAllRecordsFieldSpecified = value;
            }
        }
        
        public string @object {
            get {
                return this.objectField;
            }
            set {
                this.objectField = value;
            }
        }
        
        public bool viewAllRecords {
            get {
                return this.viewAllRecordsField;
            }
            set {
                this.viewAllRecordsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool viewAllRecordsSpecified {
            get {
                return this.viewAllRecordsFieldSpecified;
            }
            set {
                this.viewAllRecordsFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class PackageTypeMembers {
        
        private string[] membersField;
        
        private string nameField;
        
        [System.Xml.Serialization.XmlElementAttribute("members")]
        public string[] members {
            get {
                return this.membersField;
            }
            set {
                this.membersField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/2006/04/metadata")]
    public class RemoteSiteSetting : Metadata {
        
        private string descriptionField;
        
        private bool disableProtocolSecurityField;
        
        private bool isActiveField;
        
        private string urlField;
        
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        public bool disableProtocolSecurity {
            get {
                return this.disableProtocolSecurityField;
            }
            set {
                this.disableProtocolSecurityField = value;
            }
        }
        
        public bool isActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }
        
        public string url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }
    }
}
