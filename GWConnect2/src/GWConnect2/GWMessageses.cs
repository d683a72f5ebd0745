namespace GWConnect2
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using System.Linq;
    using System.Text;
    using GWConnect2.Properties;
    using GWConnect2.WebReference;
    using NLog;
    using SkyLock;
    using ElleLia.SoapEngine;
    using ElleLia.SoapEngine.Data;
    using ElleLia.SoapEngine.EventHandlers;
    using ElleLia.SoapEngine.Interfaces;


    [LicenseProvider(typeof(PsonoConnectionLicenseProvider))]
    internal class GWMessageses : GwMessageSynchBase<SynchronizeCallMessage>
    {                
        private EventHandler<ExternalSynchArgs> messageSyncEvent;
        public event EventHandler<ExternalSynchArgs> MessageSyncEvent
        {
            add
            {
                lock (this)
                {
                    this.messageSyncEvent += value;
                }
            }

            remove
            {
                lock (this)
                {
                    this.messageSyncEvent -= value;
                }
            }
        }
        
        static GWMessageses()
        {
            System.ComponentModel.LicenseManager.Validate(typeof(GWMessageses));
        }

        public GWMessageses(GwEngineSoap gwEngineSoap, IFoldersSettings folderSettings)
            : base(gwEngineSoap, folderSettings)
        {

        }

        private static bool IsAllowedAttachFileSize(string pathAttach)
        {
            var result = true;
            var decSizeFile = Decimal.Divide(new System.IO.FileInfo(pathAttach).Length, 1048576);

            if (decSizeFile > 20)
            {
                var sizeValue = string.Format(Resources.RecordNotSendFileSize + Environment.NewLine + Resources.RecordNotSendFileSize2, decSizeFile, 20);
                result = false;
                _logger.Log(LogLevel.Info, Resources.RecordNotSendFileSize + sizeValue);
            }

            return result;
        }        

        private string GetHtmlBody(SynchronizeCallMessage callItem)
        {
            var result = Resources.phoneEventHTML;
            var callIcon = GetCallIcon(callItem.ProtocolType.ToUpper(), callItem.TypeCall);
            var durationHtml = string.Empty;
            string callTitle;
            string callStatus;

            switch (callItem.TypeCall)
            {
                case CallType.Income:
                    callTitle = "Incoming call";
                    callStatus = "Received";
                    durationHtml = Resources.phoneEventDurationHTML;
                    break;
                case CallType.Miss:
                    callTitle = "Missed call";
                    callStatus = "Missed";
                    break;
                case CallType.Out:
                    callTitle = "Outgoing call";
                    callStatus = "Dialed";
                    durationHtml = Resources.phoneEventDurationHTML;
                    break;
                case CallType.Error:
                    callTitle = "Outgoing call";
                    callStatus = "No answer";
                    break;
                case CallType.Dialing:
                    callTitle = "Outgoing call";
                    callStatus = "Dialed";
                    durationHtml = Resources.phoneEventDurationHTML;
                    break;
                case CallType.Canceled:
                    callTitle = "Outgoing call";
                    callStatus = "Cancelled";
                    break;
                default:
                    callTitle = "Phone call";
                    callStatus = "Unknown";
                    break;
            }

            var contact = !string.IsNullOrEmpty(callItem.RemoteName) ? string.Format("{0} ({1})", callItem.RemoteName, callItem.PhoneNumber) : callItem.PhoneNumber;

            result = AddNoteToHtml(callItem, result);
            durationHtml = durationHtml.Replace("{Duration}", TimeSpan.FromSeconds(callItem.Duration).ToString());
            result = result.Replace("{CallTitle}", callTitle);
            result = result.Replace("{CallStatus}", callStatus);
            result = result.Replace("{DurationBlock}", durationHtml);
            result = result.Replace("{Contact}", System.Net.WebUtility.HtmlEncode(contact));
            result = result.Replace("{CallDate}", callItem.Begin.ToString(CultureInfo.InvariantCulture));
            result = result.Replace("{CallIcon}", callIcon);

            return result;
        }

        [FeatureId("SendNoteToGw")]
        private static string AddNoteToHtml(SynchronizeCallMessage callItem, string result)
        {
            if (!SkyLock.LicenseManager.IsAllowed(AllowedFeature.RSendNoteToGw))
            {
                return result.Replace("{NoteBlock}", string.Empty);
            }

            string noteHtml;

            if (string.IsNullOrEmpty(callItem.Note))
            {
                noteHtml = string.Empty;
            }
            else
            {
                noteHtml = Resources.phoneEventNote;
                noteHtml = noteHtml.Replace("{NoteText}", Tools.Common.HtmlUtils.ParseTextForHtml(callItem.Note));
            }

            return result.Replace("{NoteBlock}", noteHtml);
        }

        private static string GetCallIcon(string protocolType, CallType callType)
        {
            var icon = string.Empty;

            switch (callType)
            {
                case CallType.Dialing:
                case CallType.Out:
                    switch (protocolType)
                    {
                        case "SIP":
                            icon = "sip_outgoing.png";
                            break;
                        case "SKYPE":
                            icon = "skype_outgoing.png";
                            break;
                    }

                    break;
                case CallType.Income:
                    switch (protocolType)
                    {
                        case "SIP":
                            icon = "sip_incoming.png";
                            break;
                        case "SKYPE":
                            icon = "skype_incoming.png";
                            break;
                    }

                    break;
                case CallType.Miss:
                case CallType.Error:
                case CallType.Canceled:
                    switch (protocolType)
                    {
                        case "SIP":
                            icon = "sip_missed.png";
                            break;
                        case "SKYPE":
                            icon = "skype_missed.png";
                            break;
                    }

                    break;
            }

            return icon;
        }

        protected override string GetCurrentFolderId(SynchronizeCallMessage callItem)
        {
            GwMessageType messageType;

            switch (callItem.TypeCall)
            {
                case CallType.Dialing:
                case CallType.Error:
                case CallType.Canceled:
                    messageType = GwMessageType.OutgoingCall;
                    break;
                default:
                    messageType = (GwMessageType)callItem.TypeCall;
                    break;
            }

            return this.GetCallsGroupwiseFolder(messageType);
        }

        private string GetCallsGroupwiseFolder(GwMessageType mesType)
        {
            var folderId = this.GetPhoneContainerId(mesType);

            try
            {
                if (string.IsNullOrEmpty(folderId))
                {
                    var recordsContainerName = "Record";                
                    folderId = this._gwEngine.GetFolderIDByName(recordsContainerName);

                    switch (mesType)
                    {
                        case GwMessageType.IncomingCall:
                            this._folderSettings.ConfigFolders.IncomingFolderId = folderId;
                            break;
                        case GwMessageType.MissingCall:
                            this._folderSettings.ConfigFolders.MissedFolderId = folderId;
                            break;
                        case GwMessageType.OutgoingCall:
                            this._folderSettings.ConfigFolders.DialedFolderId = folderId;
                            break;
                        case GwMessageType.EmailRecord:
                            this._folderSettings.ConfigFolders.RecordsFolderId = folderId;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            
            return folderId;
        }

        private string GetPhoneContainerId(GwMessageType messageType)
        {
            string phoneEventsFolderName = null;            
            string specificFolderId = null;
            string specificFolderName = null;
            
            switch (messageType)
            {
                case GwMessageType.EmailRecord:
                    specificFolderId = this._folderSettings.ConfigFolders.RecordsFolderId;
                    phoneEventsFolderName = "Record";
                    specificFolderName = "RecordGWConnect";
                    break;
                case GwMessageType.IncomingCall:
                    specificFolderId = this._folderSettings.ConfigFolders.IncomingFolderId;
                    phoneEventsFolderName = "Phone Events";
                    specificFolderName = "Incoming";
                    break;
                case GwMessageType.MissingCall:
                    specificFolderId = this._folderSettings.ConfigFolders.MissedFolderId;
                    phoneEventsFolderName = "Phone Events";
                    specificFolderName = "Missed";
                    break;
                case GwMessageType.OutgoingCall:
                    specificFolderId = this._folderSettings.ConfigFolders.DialedFolderId;
                    phoneEventsFolderName = "Phone Events";
                    specificFolderName = "Dialed";
                    break;
            }

            if (string.IsNullOrEmpty(specificFolderId))
            {
                specificFolderId = string.IsNullOrEmpty(specificFolderName) ? this._gwEngine.GetEventsFolderIDByName(phoneEventsFolderName) : this._gwEngine.GetEventsFolderIDByName(specificFolderName);
                
                if (!string.IsNullOrEmpty(specificFolderId))
                {
                    switch (messageType)
                    {
                        case GwMessageType.IncomingCall:
                            this._folderSettings.ConfigFolders.IncomingFolderId = specificFolderId;
                            break;
                        case GwMessageType.MissingCall:
                            this._folderSettings.ConfigFolders.MissedFolderId = specificFolderId;
                            break;
                        case GwMessageType.OutgoingCall:
                            this._folderSettings.ConfigFolders.DialedFolderId = specificFolderId;
                            break;
                        case GwMessageType.EmailRecord:
                            this._folderSettings.ConfigFolders.RecordsFolderId = specificFolderId;
                            break;
                    }
                }
            }

            return specificFolderId;
        }
        
        protected override void CurrentMessageSynched(SynchronizeCallMessage callItem)
        {
            var handler = this.messageSyncEvent;

            if (handler != null)
            {
                handler(this, new ExternalSynchArgs(true, new List<long> { callItem.CallIDPhone }));
            }
        }
        
        protected override bool SendToGroupWise(ref Mail message, string containerId, out string idMessage, bool onlyModify = false)
        {
            idMessage = string.Empty;

            return this._gwEngine.SendCallEvent(ref message, containerId, null);
        }

        protected override Mail GetHistoryMessage(SynchronizeCallMessage callItem)
        {            
            if (callItem.RemoteName == null)
            {
                callItem.RemoteName = string.Empty;
            }

            if (callItem.PhoneNumber == null)
            {
                callItem.PhoneNumber = string.Empty;
            }

            Mail gwItem;
            var subj = this.CreateSubjectText(callItem);
            var from = this.CreateEmailAddressString(callItem.RemoteName);

            try
            {
                Mail messageBase = new Mail { xField = new[] { $"PhoneCallID: {callItem.CallIDPhone}" } };


                switch (callItem.ProtocolType.ToUpper())
                {
                    case "SIP":
                        messageBase.subType = this.GetSipCallMessageSubType(callItem.TypeCall);
                        break;
                    case "SKYPE":
                        messageBase.subType = this.GetSkypeCallMessageSubType(callItem.TypeCall);
                        break;
                }

                FillGroupWiseMessageFields(messageBase, subj, from, callItem.RemoteName);

                var recordAttach = GetAttachWithRecord(callItem.PathRecord);

                if (recordAttach == null)
                {
                    messageBase.attachments = new[] { this.GetTextAttach(callItem) };
                }
                else
                {
                    messageBase.attachments = new[] { recordAttach, this.GetTextAttach(callItem) };
                }

                gwItem = messageBase;
            }
            catch (Exception exMes)
            {
                _logger.Log(LogLevel.Error, exMes);
                throw new Exception(Resources.ExceptionGWsendFail);
            }

            return gwItem;
        }

        private AttachmentItemInfo GetTextAttach(SynchronizeCallMessage callItem)
        {            
            return new AttachmentItemInfo { data = Encoding.UTF8.GetBytes(this.GetHtmlBody(callItem)), name = "Message.htm" };
        }

        [FeatureId("SendRecordsToGw")]
        private static AttachmentItemInfo GetAttachWithRecord(string pathToRecord)
        {
            if (!SkyLock.LicenseManager.IsAllowed(AllowedFeature.RSendRecordsToGw))
            {
                return null;
            }
            
            if (string.IsNullOrEmpty(pathToRecord) || !System.IO.File.Exists(pathToRecord) || !IsAllowedAttachFileSize(pathToRecord) )
            {
                return null;
            }

            return new AttachmentItemInfo { data = System.IO.File.ReadAllBytes(pathToRecord), name = System.IO.Path.GetFileName(pathToRecord) };
        }

        private static void FillGroupWiseMessageFields(Mail phoneMessage, string subject, string mailAddressString, string recipientName)
        {
            var resiDist = new[] { new Recipient { email = mailAddressString, distType = DistributionType.TO } };
            var from = new From {displayName = recipientName};
            var distribution = new Distribution() { recipients = resiDist, from = from, to = mailAddressString};                                                  
            var status = new ItemStatus { read = true, readSpecified = true };

            phoneMessage.subject = subject;
            phoneMessage.distribution = distribution;
            phoneMessage.status = status;
        }

        private string GetSkypeCallMessageSubType(CallType callType)
        {
            string strSubType;
            
            switch (callType)
            {
                case CallType.Out:
                    strSubType = "SKYPE_OUTCOMING";
                    break;
                case CallType.Income:
                    strSubType = "SKYPE_INCOMING";
                    break;
                case CallType.Miss:
                    strSubType = "SKYPE_MISSING";
                    break;
                default:
                    strSubType = "UNKNOWN_CALL";
                    break;
            }

            return strSubType;
        }

        private string GetSipCallMessageSubType(CallType callType)
        {
            string strSubType;

            switch (callType)
            {
                case CallType.Out:
                    strSubType = "SIP_OUTCOMING";
                    break;
                case CallType.Income:
                    strSubType = "SIP_INCOMING";
                    break;
                case CallType.Miss:
                    strSubType = "SIP_MISSING";
                    break;
                default:
                    strSubType = "UNKNOWN_CALL";
                    break;
            }

            return strSubType;
        }

        private new string CreateSubjectText(SynchronizeCallMessage callItem)
        {
            string[] phonemes = { string.Empty, Resources.CallTypeReceived, Resources.CallTypeDialed, Resources.CallTypeMissed };

            var callType = callItem.TypeCall == CallType.Dialing || callItem.TypeCall == CallType.Error || CallType.Canceled == callItem.TypeCall ? phonemes[2] : phonemes[(int)callItem.TypeCall];
                                    
            var subj = !string.IsNullOrEmpty(callItem.RemoteName) ? string.Format("Телефонное событие {0} от {1}: {2}, дата события: {3};", new object[] { callType, callItem.RemoteName, callItem.PhoneNumber, callItem.Begin }) : string.Format("Телефонное событие {0} от {1}: дата события: {2};", callType, callItem.PhoneNumber, callItem.Begin);
            
            return subj;
        }

        protected override bool CanAddNewMessage()
        {
            return true;
        }
    }    
}
