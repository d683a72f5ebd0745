using System;
using System.Web.Services;
using System.Diagnostics;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.ComponentModel;
namespace GWConnect2.WebReference
{
    /// <remarks/>
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.novell.com/2005/01/GroupWise/types")]
    public class SendTotals
    {
        private uint acceptedField;
        private bool acceptedFieldSpecified;
        private uint alarmField;
        private bool alarmFieldSpecified;
        private uint completedField;
        private bool completedFieldSpecified;
        private uint delegatedField;
        private bool delegatedFieldSpecified;
        private uint deliveredField;
        private bool deliveredFieldSpecified;
        private uint downloadedField;
        private bool downloadedFieldSpecified;
        private uint forwardedField;
        private bool forwardedFieldSpecified;
        private uint hiddenField;
        private bool hiddenFieldSpecified;
        private uint movedField;
        private bool movedFieldSpecified;
        private uint noMoreStatusField;
        private bool noMoreStatusFieldSpecified;
        private uint openedField;
        private bool openedFieldSpecified;
        private uint privateField;
        private bool privateFieldSpecified;
        private uint probedField;
        private bool probedFieldSpecified;
        private uint purgedField;
        private bool purgedFieldSpecified;
        private uint readField;
        private bool readFieldSpecified;
        private uint repliedField;
        private bool repliedFieldSpecified;
        private uint retractedField;
        private bool retractedFieldSpecified;
        private uint retractRequestedField;
        private bool retractRequestedFieldSpecified;
        private uint startedField;
        private bool startedFieldSpecified;
        private uint totalUsersField;
        private bool totalUsersFieldSpecified;
        private uint transferredField;
        private bool transferredFieldSpecified;
        private uint transferFailedField;
        private bool transferFailedFieldSpecified;
        private uint undeliverableField;
        private bool undeliverableFieldSpecified;
        private uint undeliverableUsersField;
        private bool undeliverableUsersFieldSpecified;
        /// <remarks/>
        public uint accepted {
            get {
                return this.acceptedField;
            }
            set {
                this.acceptedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool acceptedSpecified {
            get {
                return this.acceptedFieldSpecified;
            }
            set {
                this.acceptedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public uint alarm {
            get {
                return this.alarmField;
            }
            set {
                this.alarmField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool alarmSpecified {
            get {
                return this.alarmFieldSpecified;
            }
            set {
                this.alarmFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public uint completed {
            get {
                return this.completedField;
            }
            set {
                this.completedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool completedSpecified {
            get {
                return this.completedFieldSpecified;
            }
            set {
                this.completedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public uint delegated {
            get {
                return this.delegatedField;
            }
            set {
                this.delegatedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool delegatedSpecified {
            get {
                return this.delegatedFieldSpecified;
            }
            set {
                this.delegatedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public uint delivered {
            get {
                return this.deliveredField;
            }
            set {
                this.deliveredField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deliveredSpecified {
            get {
                return this.deliveredFieldSpecified;
            }
            set {
                this.deliveredFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public uint downloaded {
            get {
                return this.downloadedField;
            }
            set {
                this.downloadedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool downloadedSpecified {
            get {
                return this.downloadedFieldSpecified;
            }
            set {
                this.downloadedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public uint forwarded {
            get {
                return this.forwardedField;
            }
            set {
                this.forwardedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forwardedSpecified {
            get {
                return this.forwardedFieldSpecified;
            }
            set {
                this.forwardedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public uint hidden {
            get {
                return this.hiddenField;
            }
            set {
                this.hiddenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hiddenSpecified {
            get {
                return this.hiddenFieldSpecified;
            }
            set {
                this.hiddenFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public uint moved {
            get {
                return this.movedField;
            }
            set {
                this.movedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool movedSpecified {
            get {
                return this.movedFieldSpecified;
            }
            set {
                this.movedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public uint noMoreStatus {
            get {
                return this.noMoreStatusField;
            }
            set {
                this.noMoreStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noMoreStatusSpecified {
            get {
                return this.noMoreStatusFieldSpecified;
            }
            set {
                this.noMoreStatusFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public uint opened {
            get {
                return this.openedField;
            }
            set {
                this.openedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool openedSpecified {
            get {
                return this.openedFieldSpecified;
            }
            set {
                this.openedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public uint @private {
            get {
                return this.privateField;
            }
            set {
                this.privateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateSpecified {
            get {
                return this.privateFieldSpecified;
            }
            set {
                this.privateFieldSpecified = value;
            }
        }

        /// <remarks/>
        public uint probed {
            get {
                return this.probedField;
            }
            set {
                this.probedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool probedSpecified {
            get {
                return this.probedFieldSpecified;
            }
            set {
                this.probedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public uint purged {
            get {
                return this.purgedField;
            }
            set {
                this.purgedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool purgedSpecified {
            get {
                return this.purgedFieldSpecified;
            }
            set {
                this.purgedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public uint read {
            get {
                return this.readField;
            }
            set {
                this.readField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool readSpecified {
            get {
                return this.readFieldSpecified;
            }
            set {
                this.readFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public uint replied {
            get {
                return this.repliedField;
            }
            set {
                this.repliedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool repliedSpecified {
            get {
                return this.repliedFieldSpecified;
            }
            set {
                this.repliedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public uint retracted {
            get {
                return this.retractedField;
            }
            set {
                this.retractedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool retractedSpecified {
            get {
                return this.retractedFieldSpecified;
            }
            set {
                this.retractedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public uint retractRequested {
            get {
                return this.retractRequestedField;
            }
            set {
                this.retractRequestedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool retractRequestedSpecified {
            get {
                return this.retractRequestedFieldSpecified;
            }
            set {
                this.retractRequestedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public uint started {
            get {
                return this.startedField;
            }
            set {
                this.startedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool startedSpecified {
            get {
                return this.startedFieldSpecified;
            }
            set {
                this.startedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public uint totalUsers {
            get {
                return this.totalUsersField;
            }
            set {
                this.totalUsersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool totalUsersSpecified {
            get {
                return this.totalUsersFieldSpecified;
            }
            set {
                this.totalUsersFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public uint transferred {
            get {
                return this.transferredField;
            }
            set {
                this.transferredField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool transferredSpecified {
            get {
                return this.transferredFieldSpecified;
            }
            set {
                this.transferredFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public uint transferFailed {
            get {
                return this.transferFailedField;
            }
            set {
                this.transferFailedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool transferFailedSpecified {
            get {
                return this.transferFailedFieldSpecified;
            }
            set {
                this.transferFailedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public uint undeliverable {
            get {
                return this.undeliverableField;
            }
            set {
                this.undeliverableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool undeliverableSpecified {
            get {
                return this.undeliverableFieldSpecified;
            }
            set {
                this.undeliverableFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public uint undeliverableUsers {
            get {
                return this.undeliverableUsersField;
            }
            set {
                this.undeliverableUsersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool undeliverableUsersSpecified {
            get {
                return this.undeliverableUsersFieldSpecified;
            }
            set {
                this.undeliverableUsersFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.novell.com/2005/01/GroupWise/types")]
    public class ItemStatus
    {
        private bool acceptedField;
        private bool acceptedFieldSpecified;
        private bool completedField;
        private bool completedFieldSpecified;
        private bool delegatedField;
        private bool delegatedFieldSpecified;
        private bool deletedField;
        private bool deletedFieldSpecified;
        private bool forwardedField;
        private bool forwardedFieldSpecified;
        private bool privateField;
        private bool privateFieldSpecified;
        private bool openedField;
        private bool openedFieldSpecified;
        private bool readField;
        private bool readFieldSpecified;
        private bool repliedField;
        private bool repliedFieldSpecified;
        /// <remarks/>
        public bool accepted {
            get {
                return this.acceptedField;
            }
            set {
                this.acceptedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool acceptedSpecified {
            get {
                return this.acceptedFieldSpecified;
            }
            set {
                this.acceptedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool completed {
            get {
                return this.completedField;
            }
            set {
                this.completedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool completedSpecified {
            get {
                return this.completedFieldSpecified;
            }
            set {
                this.completedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool delegated {
            get {
                return this.delegatedField;
            }
            set {
                this.delegatedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool delegatedSpecified {
            get {
                return this.delegatedFieldSpecified;
            }
            set {
                this.delegatedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool deleted {
            get {
                return this.deletedField;
            }
            set {
                this.deletedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deletedSpecified {
            get {
                return this.deletedFieldSpecified;
            }
            set {
                this.deletedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool forwarded {
            get {
                return this.forwardedField;
            }
            set {
                this.forwardedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forwardedSpecified {
            get {
                return this.forwardedFieldSpecified;
            }
            set {
                this.forwardedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool @private {
            get {
                return this.privateField;
            }
            set {
                this.privateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateSpecified {
            get {
                return this.privateFieldSpecified;
            }
            set {
                this.privateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool opened {
            get {
                return this.openedField;
            }
            set {
                this.openedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool openedSpecified {
            get {
                return this.openedFieldSpecified;
            }
            set {
                this.openedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool read {
            get {
                return this.readField;
            }
            set {
                this.readField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool readSpecified {
            get {
                return this.readFieldSpecified;
            }
            set {
                this.readFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool replied {
            get {
                return this.repliedField;
            }
            set {
                this.repliedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool repliedSpecified {
            get {
                return this.repliedFieldSpecified;
            }
            set {
                this.repliedFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.novell.com/2005/01/GroupWise/types")]
    public class SharedNotification : Mail
    {
        private NotificationType notificationField;
        private string descriptionField;
        private Rights rightsField;
        /// <remarks/>
        public NotificationType notification {
            get {
                return this.notificationField;
            }
            set {
                this.notificationField = value;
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
        public Rights rights {
            get {
                return this.rightsField;
            }
            set {
                this.rightsField = value;
            }
        }
    }
    
    /// <remarks/>
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.novell.com/2005/01/GroupWise/types")]
    public class PhoneMessage : Mail
    {
        private string callerField;
        private string companyField;
        private string phoneField;
        private PhoneFlags flagsField;
        /// <remarks/>
        public string caller {
            get {
                return this.callerField;
            }
            set {
                this.callerField = value;
            }
        }
        
        /// <remarks/>
        public string company {
            get {
                return this.companyField;
            }
            set {
                this.companyField = value;
            }
        }
        
        /// <remarks/>
        public string phone {
            get {
                return this.phoneField;
            }
            set {
                this.phoneField = value;
            }
        }
        
        /// <remarks/>
        public PhoneFlags flags {
            get {
                return this.flagsField;
            }
            set {
                this.flagsField = value;
            }
        }
    }
    
    /// <remarks/>
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.novell.com/2005/01/GroupWise/types")]
    public class PhoneFlags
    {
        private bool calledField;
        private bool calledFieldSpecified;
        private bool pleaseCallField;
        private bool pleaseCallFieldSpecified;
        private bool willCallField;
        private bool willCallFieldSpecified;
        private bool returnedYourCallField;
        private bool returnedYourCallFieldSpecified;
        private bool wantsToSeeYouField;
        private bool wantsToSeeYouFieldSpecified;
        private bool cameToSeeYouField;
        private bool cameToSeeYouFieldSpecified;
        private bool urgentField;
        private bool urgentFieldSpecified;
        /// <remarks/>
        public bool called {
            get {
                return this.calledField;
            }
            set {
                this.calledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool calledSpecified {
            get {
                return this.calledFieldSpecified;
            }
            set {
                this.calledFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool pleaseCall {
            get {
                return this.pleaseCallField;
            }
            set {
                this.pleaseCallField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pleaseCallSpecified {
            get {
                return this.pleaseCallFieldSpecified;
            }
            set {
                this.pleaseCallFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool willCall {
            get {
                return this.willCallField;
            }
            set {
                this.willCallField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool willCallSpecified {
            get {
                return this.willCallFieldSpecified;
            }
            set {
                this.willCallFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool returnedYourCall {
            get {
                return this.returnedYourCallField;
            }
            set {
                this.returnedYourCallField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool returnedYourCallSpecified {
            get {
                return this.returnedYourCallFieldSpecified;
            }
            set {
                this.returnedYourCallFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool wantsToSeeYou {
            get {
                return this.wantsToSeeYouField;
            }
            set {
                this.wantsToSeeYouField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool wantsToSeeYouSpecified {
            get {
                return this.wantsToSeeYouFieldSpecified;
            }
            set {
                this.wantsToSeeYouFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool cameToSeeYou {
            get {
                return this.cameToSeeYouField;
            }
            set {
                this.cameToSeeYouField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cameToSeeYouSpecified {
            get {
                return this.cameToSeeYouFieldSpecified;
            }
            set {
                this.cameToSeeYouFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool urgent {
            get {
                return this.urgentField;
            }
            set {
                this.urgentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool urgentSpecified {
            get {
                return this.urgentFieldSpecified;
            }
            set {
                this.urgentFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.81.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.novell.com/2005/01/GroupWise/types")]
    public class DocumentRef : Mail
    {
        private NameAndEmail libraryField;
        private uint documentNumberField;
        private bool documentNumberFieldSpecified;
        private string filenameField;
        private string documentTypeNameField;
        private NameAndEmail authorField;
        private NameAndEmail creatorField;
        private NameAndEmail versionCreatorField;
        private uint officialVersionField;
        private bool officialVersionFieldSpecified;
        private uint currentVersionField;
        private bool currentVersionFieldSpecified;
        private uint versionNumberField;
        private bool versionNumberFieldSpecified;
        private string versionDescriptionField;
        private uint fileSizeField;
        private bool fileSizeFieldSpecified;
        private AccessControlListEntry[] aclField;
        /// <remarks/>
        public NameAndEmail library {
            get {
                return this.libraryField;
            }
            set {
                this.libraryField = value;
            }
        }
        
        /// <remarks/>
        public uint documentNumber {
            get {
                return this.documentNumberField;
            }
            set {
                this.documentNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool documentNumberSpecified {
            get {
                return this.documentNumberFieldSpecified;
            }
            set {
                this.documentNumberFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string filename {
            get {
                return this.filenameField;
            }
            set {
                this.filenameField = value;
            }
        }
        
        /// <remarks/>
        public string documentTypeName {
            get {
                return this.documentTypeNameField;
            }
            set {
                this.documentTypeNameField = value;
            }
        }
        
        /// <remarks/>
        public NameAndEmail author {
            get {
                return this.authorField;
            }
            set {
                this.authorField = value;
            }
        }
        
        /// <remarks/>
        public NameAndEmail creator {
            get {
                return this.creatorField;
            }
            set {
                this.creatorField = value;
            }
        }
        
        /// <remarks/>
        public NameAndEmail versionCreator {
            get {
                return this.versionCreatorField;
            }
            set {
                this.versionCreatorField = value;
            }
        }
        
        /// <remarks/>
        public uint officialVersion {
            get {
                return this.officialVersionField;
            }
            set {
                this.officialVersionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool officialVersionSpecified {
            get {
                return this.officialVersionFieldSpecified;
            }
            set {
                this.officialVersionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public uint currentVersion {
            get {
                return this.currentVersionField;
            }
            set {
                this.currentVersionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool currentVersionSpecified {
            get {
                return this.currentVersionFieldSpecified;
            }
            set {
                this.currentVersionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public uint versionNumber {
            get {
                return this.versionNumberField;
            }
            set {
                this.versionNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool versionNumberSpecified {
            get {
                return this.versionNumberFieldSpecified;
            }
            set {
                this.versionNumberFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string versionDescription {
            get {
                return this.versionDescriptionField;
            }
            set {
                this.versionDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public uint fileSize {
            get {
                return this.fileSizeField;
            }
            set {
                this.fileSizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fileSizeSpecified {
            get {
                return this.fileSizeFieldSpecified;
            }
            set {
                this.fileSizeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("entry", IsNullable=false)]
        public AccessControlListEntry[] acl {
            get {
                return this.aclField;
            }
            set {
                this.aclField = value;
            }
        }
    }
}
