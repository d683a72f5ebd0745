using System;
using ElleLia.Common;

namespace GarviDex.Objects
{
    /// <summary>
    /// Additional options when call GroupWise
    /// </summary>
    [Serializable]
    [DataSourceObject(DBPrimaryKeyFieldName = "Name", DBPrimaryTableName = "TorbeLioGWAdditional")]
    public class TorbeLioGWAdditional
    {
        #region Fields

        /// <summary>
        /// Send phone events to new appointment GW task
        /// </summary>
        [DataSourceField(DBFieldName = "SendPhoneEvents2GW", DirectoryFieldName = "SendPhoneEvents2GW")]
        public bool SendPhoneEvents2GW;

        /// <summary>
        /// Send SMS to GW
        /// </summary>
        [DataSourceField(DBFieldName = "SendSMSEventGW", DirectoryFieldName = "SendSMSEventGW")]
        public bool SendSMSEventGW;

        /// <summary>
        /// Dialed folder
        /// </summary>
        [DataSourceField(DBFieldName = "DialedFolder", DirectoryFieldName = "DialedFolder")]
        public string DialedFolder;

        /// <summary>
        ///  Income Folder
        /// </summary>
        [DataSourceField(DBFieldName = "IncomeFolder", DirectoryFieldName = "IncomeFolder")]
        public string IncomeFolder;

        /// <summary>
        /// Missed Folder
        /// </summary>
        [DataSourceField(DBFieldName = "MissedFolder", DirectoryFieldName = "MissedFolder")]
        public string MissedFolder;

        /// <summary>
        /// SMS Folder
        /// </summary>
        [DataSourceField(DBFieldName = "SMSFolder", DirectoryFieldName = "SMSFolder")]
        public string SMSFolder;

        /// <summary>
        /// Dialed folder ID
        /// </summary>
        [DataSourceField(DBFieldName = "DialedFolderID", DirectoryFieldName = "DialedFolderID")]
        public string DialedFolderID;

        /// <summary>
        /// Income Folder ID
        /// </summary>
        [DataSourceField(DBFieldName = "IncomeFolderID", DirectoryFieldName = "IncomeFolderID")]
        public string IncomeFolderID;

        /// <summary>
        /// MissedFolder ID
        /// </summary>
        [DataSourceField(DBFieldName = "MissedFolderID", DirectoryFieldName = "MissedFolderID")]
        public string MissedFolderID;

        /// <summary>
        /// SMSFolder ID
        /// </summary>
        [DataSourceField(DBFieldName = "SMSFolderID", DirectoryFieldName = "SMSFolderID")]
        public string SMSFolderID;

        /// <summary>
        /// Attach record
        /// </summary>
        [DataSourceField(DBFieldName = "AttachReccord", DirectoryFieldName = "AttachReccord")]
        public bool AttachRecord;

        // Records Properties
        /// <summary>
        ///  - Send Records 2 GW messages
        ///  - Auto Send Records to GW 2 GW messages
        ///  - Records folder ID
        ///  - Records folder
        /// </summary>
        [DataSourceField(DBFieldName = "AutoSendRecords2GW", DirectoryFieldName = "AutoSendRecords2GW")]
        public bool AutoSendRecords2GW;
        /// <summary>
        /// Send records to GW
        /// </summary>
        [DataSourceField(DBFieldName = "SendRecords2GW", DirectoryFieldName = "SendRecords2GW")]
        public bool SendRecords2GW;
        /// <summary>
        /// Gw Folder Id for records
        /// </summary>
        [DataSourceField(DBFieldName = "RecordsFolderID", DirectoryFieldName = "RecordsFolderID")]
        public string RecordsFolderID;
        /// <summary>
        /// Gw Folder name for records
        /// </summary>
        [DataSourceField(DBFieldName = "RecordsFolder", DirectoryFieldName = "RecordsFolder")]
        public string RecordsFolder;

        //Instant Messages Folder
        /// <summary>
        /// Instant Messages Folder
        /// </summary>
        [DataSourceField(DBFieldName = "IMFolder", DirectoryFieldName = "IMFolder")]
        public string IMFolder;
        /// <summary>
        /// Instant Messages Folder ID
        /// </summary>
        [DataSourceField(DBFieldName = "IMFolderID", DirectoryFieldName = "IMFolderID")]
        public string IMFolderID;

        /// <summary>
        /// Send Instant Message for GW Profile
        /// </summary>
        [DataSourceField(DBFieldName = "SendIMEventGW", DirectoryFieldName = "SendIMEventGW")]
        public bool SendIMEventGW;

        /// <summary>
        /// Time(s) with Instant Message for remod contact add in box
        /// </summary>
        [DataSourceField(DBFieldName = "IMTimerInterval", DirectoryFieldName = "IMTimerInterval")]
        public int IMTimerInterval;

        /// <summary>
        /// Social (Twitter) Folder
        /// </summary>
        [DataSourceField(DBFieldName = "SocialFolder", DirectoryFieldName = "SocialFolder")]
        public string SocialFolder;

        /// <summary>
        /// Social Folder ID
        /// </summary>
        [DataSourceField(DBFieldName = "SocialFolderID", DirectoryFieldName = "SocialFolderID")]
        public string SocialFolderID;

        //Google talk Folder
        /// <summary>
        /// Google talk Folder Name
        /// </summary>
        [DataSourceField(DBFieldName = "GChatFolder", DirectoryFieldName = "GChatFolder")]
        public string GChatFolder;

        /// <summary>
        /// Google talk Folder Id
        /// </summary>
        [DataSourceField(DBFieldName = "GChatFolderID", DirectoryFieldName = "GChatFolderID")]
        public string GChatFolderID;

        /// <summary>
        /// Send Google talk event to GW
        /// </summary>
        [DataSourceField(DBFieldName = "SendGChatEventGW", DirectoryFieldName = "SendGChatEventGW")]
        public bool SendGChatEventGW;

        /// <summary>
        /// Time(s) with Instant Message for remod contact add in box
        /// </summary>
        [DataSourceField(DBFieldName = "GChatTimerInterval", DirectoryFieldName = "GChatTimerInterval")]
        public int GChatTimerInterval;
        #endregion
    }
}
