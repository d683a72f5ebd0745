namespace GarviDex.Service {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ProfileApp", Namespace="http://www.ralrelix.eu/datacontract/2013/04/16/ProfileApp")]
    public class ProfileApp : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private bool ActivatePopupNotifyPinnedContactsField;
        
        private bool AttachToMainField;
        
        private int AudioTOSField;
        
        private bool AutoConferenceField;
        
        private bool CallsWindowNoPopUpsField;
        
        private string DialingRingtonPathField;
        
        private string DropboxFolderField;
        
        private int FacebookUpdateIntervalField;
        
        private string FileTransferPathField;
        
        private int GooglePlusUpdateIntervalField;
        
        private string IncomingMessageRingtonPathField;
        
        private string IncomingMessageSoundPathField;
        
        private int LinkedInUpdateIntervalField;
        
        private bool MinimizeOnStartField;
        
        private bool MinimizeToTrayField;
        
        private int OnlineBookUpdateIntervalField;
        
        private bool PlaySoundIncomingMessageField;
        
        private int PriorityField;
        
        private string RecordPathField;
        
        private int SearchDelayField;
        
        private int SearchMinimalNumberOfSymbolsField;
        
        private int SecureChatSaveActionField;
        
        private int SecureChatSaveTypeField;
        
        private bool SendSmsWithSkySmsServerField;
        
        private bool ShowCallNotificationField;
        
        private bool ShowCloseFormField;
        
        private bool ShowNotesWindowOnCallStartField;
        
        private int SignalTOSField;
        
        private string SkySmsServerEmailField;
        
        private bool StartMinGwField;
        
        private bool StartSKwithGWField;
        
        private int TOSField;
        
        private int TwitterInUpdateIntervalField;
        
        private int UiImSecureChatTimeoutField;
        
        private bool UseDropboxField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
    
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ActivatePopupNotifyPinnedContacts {
            get {
                return this.ActivatePopupNotifyPinnedContactsField;
            }
            set {
                this.ActivatePopupNotifyPinnedContactsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AttachToMain {
            get {
                return this.AttachToMainField;
            }
            set {
                this.AttachToMainField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AudioTOS {
            get {
                return this.AudioTOSField;
            }
            set {
                this.AudioTOSField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AutoConference {
            get {
                return this.AutoConferenceField;
            }
            set {
                this.AutoConferenceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CallsWindowNoPopUps {
            get {
                return this.CallsWindowNoPopUpsField;
            }
            set {
                this.CallsWindowNoPopUpsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DialingRingtonPath {
            get {
                return this.DialingRingtonPathField;
            }
            set {
                this.DialingRingtonPathField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DropboxFolder {
            get {
                return this.DropboxFolderField;
            }
            set {
                this.DropboxFolderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int FacebookUpdateInterval {
            get {
                return this.FacebookUpdateIntervalField;
            }
            set {
                this.FacebookUpdateIntervalField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FileTransferPath {
            get {
                return this.FileTransferPathField;
            }
            set {
                this.FileTransferPathField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int GooglePlusUpdateInterval {
            get {
                return this.GooglePlusUpdateIntervalField;
            }
            set {
                this.GooglePlusUpdateIntervalField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IncomingMessageRingtonPath {
            get {
                return this.IncomingMessageRingtonPathField;
            }
            set {
                this.IncomingMessageRingtonPathField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IncomingMessageSoundPath {
            get {
                return this.IncomingMessageSoundPathField;
            }
            set {
                this.IncomingMessageSoundPathField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LinkedInUpdateInterval {
            get {
                return this.LinkedInUpdateIntervalField;
            }
            set {
                this.LinkedInUpdateIntervalField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MinimizeOnStart {
            get {
                return this.MinimizeOnStartField;
            }
            set {
                this.MinimizeOnStartField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MinimizeToTray {
            get {
                return this.MinimizeToTrayField;
            }
            set {
                this.MinimizeToTrayField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OnlineBookUpdateInterval {
            get {
                return this.OnlineBookUpdateIntervalField;
            }
            set {
                this.OnlineBookUpdateIntervalField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PlaySoundIncomingMessage {
            get {
                return this.PlaySoundIncomingMessageField;
            }
            set {
                this.PlaySoundIncomingMessageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Priority {
            get {
                return this.PriorityField;
            }
            set {
                this.PriorityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RecordPath {
            get {
                return this.RecordPathField;
            }
            set {
                this.RecordPathField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SearchDelay {
            get {
                return this.SearchDelayField;
            }
            set {
                this.SearchDelayField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SearchMinimalNumberOfSymbols {
            get {
                return this.SearchMinimalNumberOfSymbolsField;
            }
            set {
                this.SearchMinimalNumberOfSymbolsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SecureChatSaveAction {
            get {
                return this.SecureChatSaveActionField;
            }
            set {
                this.SecureChatSaveActionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SecureChatSaveType {
            get {
                return this.SecureChatSaveTypeField;
            }
            set {
                this.SecureChatSaveTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SendSmsWithSkySmsServer {
            get {
                return this.SendSmsWithSkySmsServerField;
            }
            set {
                this.SendSmsWithSkySmsServerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShowCallNotification {
            get {
                return this.ShowCallNotificationField;
            }
            set {
                this.ShowCallNotificationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShowCloseForm {
            get {
                return this.ShowCloseFormField;
            }
            set {
                this.ShowCloseFormField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShowNotesWindowOnCallStart {
            get {
                return this.ShowNotesWindowOnCallStartField;
            }
            set {
                this.ShowNotesWindowOnCallStartField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SignalTOS {
            get {
                return this.SignalTOSField;
            }
            set {
                this.SignalTOSField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SkySmsServerEmail {
            get {
                return this.SkySmsServerEmailField;
            }
            set {
                this.SkySmsServerEmailField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool StartMinGw {
            get {
                return this.StartMinGwField;
            }
            set {
                this.StartMinGwField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool StartSKwithGW {
            get {
                return this.StartSKwithGWField;
            }
            set {
                this.StartSKwithGWField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TOS {
            get {
                return this.TOSField;
            }
            set {
                this.TOSField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TwitterInUpdateInterval {
            get {
                return this.TwitterInUpdateIntervalField;
            }
            set {
                this.TwitterInUpdateIntervalField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int UiImSecureChatTimeout {
            get {
                return this.UiImSecureChatTimeoutField;
            }
            set {
                this.UiImSecureChatTimeoutField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseDropbox {
            get {
                return this.UseDropboxField;
            }
            set {
                this.UseDropboxField = value;
            }
        }
    }
}
