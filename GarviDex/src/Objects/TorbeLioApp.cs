using System;
using ElleLia.Common;

namespace GarviDex.Objects
{
    /// <summary>
    /// Application settings of the profile
    /// </summary>
    [Serializable]
    [DataSourceObject(DBPrimaryKeyFieldName = "Name", DBPrimaryTableName = "TorbeLioApp")]
    public class TorbeLioApp
    {
        [DataSourceField(DBFieldName = "AttachToMain", DirectoryFieldName = "AttachToMain")]
        public bool AttachToMain;

        [DataSourceField(DBFieldName = "AudioTOS", DirectoryFieldName = "AudioTOS")]
        public int AudioTOS;

        [DataSourceField(DBFieldName = "AutoConference", DirectoryFieldName = "AutoConference")]
        public bool AutoConference;

        [DataSourceField(DBFieldName = "DialingRingtonPath", DirectoryFieldName = "DialingRingtonPath")]
        public string DialingRingtonPath;

        [DataSourceField(DBFieldName = "FileTransferPath", DirectoryFieldName = "FileTransferPath")]
        public string FileTransferPath;

        [DataSourceField(DBFieldName = "IncomingMessageSoundPath", DirectoryFieldName = "IncomingMessageSoundPath")]
        public string IncomingMessageSoundPath;

        [DataSourceField(DBFieldName = "IncomingRingtonPath", DirectoryFieldName = "IncomingRingtonPath")]
        public string IncomingRingtonPath;

        [DataSourceField(DBFieldName = "MinimizeOnStart", DirectoryFieldName = "MinimizeOnStart")]
        public bool MinimizeOnStart;

        [DataSourceField(DBFieldName = "MinimizeToTray", DirectoryFieldName = "MinimizeToTray")]
        public bool MinimizeToTray;

        [DataSourceField(DBFieldName = "PlaySoundIncomingMessage", DirectoryFieldName = "PlaySoundIncomingMessage")]
        public bool PlaySoundIncomingMessage;

        [DataSourceField(DBFieldName = "Priority", DirectoryFieldName = "Priority")]
        public int Priority;

        [DataSourceField(DBFieldName = "RecordsPath", DirectoryFieldName = "RecordsPath")]
        public string RecordsPath;

        [DataSourceField(DBFieldName = "SendSMSWithSKySMSServer", DirectoryFieldName = "SendSMSWithSKySMSServer")]
        public bool SendSMSWithSKySMSServer;

        [DataSourceField(DBFieldName = "ShowCallNotification", DirectoryFieldName = "ShowCallNotification")]
        public bool ShowCallNotification;

        [DataSourceField(DBFieldName = "ShowCloseForm", DirectoryFieldName = "ShowCloseForm")]
        public bool ShowCloseForm;

        [DataSourceField(DBFieldName = "ShowNotesWindowOnCallStart", DirectoryFieldName = "ShowNotesWindowOnCallStart")]
        public bool ShowNotesWindowOnCallStart;

        [DataSourceField(DBFieldName = "ShowHistory", DirectoryFieldName = "ShowHistory")]
        public bool ShowHistory = true;

        [DataSourceField(DBFieldName = "SignalTOS", DirectoryFieldName = "SignalTOS")]
        public int SignalTOS;

        [DataSourceField(DBFieldName = "SKySMSServerEmail", DirectoryFieldName = "SKySMSServerEmail")]
        public string SKySMSServerEmail;

        [DataSourceField(DBFieldName = "StartMinGW", DirectoryFieldName = "StartMinGW")]
        public bool StartMinGW;

        [DataSourceField(DBFieldName = "StartSKwithGW", DirectoryFieldName = "StartSKwithGW")]
        public bool StartSKwithGW;

        [DataSourceField(DBFieldName = "TOS", DirectoryFieldName = "TOS")]
        public int TOS;

        [DataSourceField(DBFieldName = "UseDropbox", DirectoryFieldName = "UseDropbox")]
        public bool UseDropbox;

        [DataSourceField(DBFieldName = "DropboxFolder", DirectoryFieldName = "DropboxFolder")]
        public string DropboxFolder;

        [DataSourceField(DBFieldName = "CallsWindowNoPopUps", DirectoryFieldName = "CallsWindowNoPopUps")]
        public bool CallsWindowNoPopUps;

        [DataSourceField(DBFieldName = "UiImSecureChatTimeout", DirectoryFieldName = "UiImSecureChatTimeout")]
        public int UiImSecureChatTimeout;

        [DataSourceField(DBFieldName = "OnlineBookUpdateInterval", DirectoryFieldName = "OnlineBookUpdateInterval")]
        public int OnlineBookUpdateInterval;

        [DataSourceField(DBFieldName = "SearchDelay", DirectoryFieldName = "SearchDelay")]
        public int SearchDelay;

        [DataSourceField(DBFieldName = "SearchMinimalNumberOfSymbols", DirectoryFieldName = "SearchMinimalNumberOfSymbols")]
        public int SearchMinimalNumberOfSymbols;

        [DataSourceField(DBFieldName = "FacebookUpdateInterval", DirectoryFieldName = "FacebookUpdateInterval")]
        public int FacebookUpdateInterval;

        [DataSourceField(DBFieldName = "GooglePlusUpdateInterval", DirectoryFieldName = "GooglePlusUpdateInterval")]
        public int GooglePlusUpdateInterval;

        [DataSourceField(DBFieldName = "LinkedInUpdateInterval", DirectoryFieldName = "LinkedInUpdateInterval")]
        public int LinkedInUpdateInterval;

        [DataSourceField(DBFieldName = "TwitterInUpdateInterval", DirectoryFieldName = "TwitterInUpdateInterval")]
        public int TwitterInUpdateInterval;

        [DataSourceField(DBFieldName = "SecureChatSaveAction", DirectoryFieldName = "SecureChatSaveAction")]
        public int SecureChatSaveAction;

        [DataSourceField(DBFieldName = "SecureChatSaveType", DirectoryFieldName = "SecureChatSaveType")]
        public int SecureChatSaveType;

        [DataSourceField(DBFieldName = "ActivatePopupNotifyPinnedContacts", DirectoryFieldName = "ActivatePopupNotifyPinnedContacts")]
        public bool ActivatePopupNotifyPinnedContacts;
    }
}
