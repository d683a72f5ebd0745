using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;

using GWConnect2.WebReference;

using NLog;

using ElleLia.Enums;
using ElleLia.SoapEngine;
using ElleLia.SoapEngine.Data;
using ElleLia.SoapEngine.EventHandlers;

using SkyLock;

using Tools.Common;

namespace GWConnect2
{
    class GWGChatMessage : GwMessageSynchBase<SynchronizeGChatMessage>
    {
        #region Events
        public event EventHandler<ExternalSynchArgs> GChatMessageSyncEvent;
        #endregion Events

        #region Constructor
        public GWGChatMessage(GwEngineSoap gwEngine, ElleLia.SoapEngine.Interfaces.IFoldersSettings folderSettings) : base(gwEngine, folderSettings)
        { }
        #endregion Constructor

        protected override bool SendToGroupWise(ref WebReference.Mail message, string containerId, out string idMessage, bool onlyModify = false)
        {
            return _gwEngine.SendImEvent(message, containerId, onlyModify, out idMessage);
        }

        protected override String GetCurrentFolderId(SynchronizeGChatMessage msg)
        {
            string currentFolderId = _folderSettings.ConfigFolders.GChatFolderId;
            if (string.IsNullOrEmpty(currentFolderId))
            {
                string folderId = _gwEngine.GetFolderIDByName("Gruppen-Chat");
                _folderSettings.ConfigFolders.GChatFolderId = folderId;
                currentFolderId = folderId;
            }
            return currentFolderId;
        }

        protected override void CurrentMessageSynched(SynchronizeGChatMessage imMessage)
        {
            if (GChatMessageSyncEvent != null)
                GChatMessageSyncEvent(this, ExternalSynchArgs.ParseGChatMessageToIdArgs(imMessage));
        }

        [FeatureIdAttribute("SendImEventsToGw")]
        protected override bool CanAddNewMessage()
        {
            return LicenseManager.IsAllowed(AllowedFeature.RSendImEventsToGw);
        }

        protected override WebReference.Mail GetHistoryMessage(SynchronizeGChatMessage gChatDetails)
        {
            WebReference.Recipient[] recipients = new WebReference.Recipient[1];
            recipients[0] = new WebReference.Recipient();

            string addr = CreateEmailAddressString(gChatDetails.GroupChatName);
            recipients[0].email = addr;

            recipients[0].distType = DistributionType.TO;

            From from = new From();
            from.displayName = gChatDetails.GroupChatName;

            WebReference.Distribution distribution = new WebReference.Distribution();
            distribution.recipients = recipients;
            distribution.from = from;
            distribution.to = addr;

            StringBuilder sbGChatHistory = new StringBuilder();
            string historyBegin = Properties.Resources.gChatHistoryBegin.Replace("[Zeit]", gChatDetails.GroupChatStart.ToString()).Replace("[Benutzer]", WebUtility.HtmlEncode(gChatDetails.GroupChatName));
            sbGChatHistory.AppendLine(historyBegin);
            sbGChatHistory.AppendLine(GetHtmlBody(gChatDetails.Messages));
            if (!string.IsNullOrEmpty(gChatDetails.Note))
                sbGChatHistory.AppendLine(AddNoteToHtml(gChatDetails.Note));
            sbGChatHistory.AppendLine(Properties.Resources.gChatHistoryEnd);

            WebReference.AttachmentItemInfo[] attinfo = new WebReference.AttachmentItemInfo[1];
            attinfo[0] = new WebReference.AttachmentItemInfo
            {
                name = "GChatTranscript.htm",
                data = Encoding.UTF8.GetBytes(sbGChatHistory.ToString())
            };


            string subject = string.Format(Locale.Localization.GetString("ConferenceHistorySubject"), gChatDetails.GroupChatName, gChatDetails.GroupChatStart.ToString());

            ItemStatus status = new ItemStatus { read = true, readSpecified = true };

            WebReference.Mail message = new WebReference.Mail
            {
                attachments = attinfo,
                distribution = distribution,
                subType = "Gruppen-Chat-Nachricht",
                subject = subject,
                xField = new string[] { string.Format("X-gwconnect-conference-history: {0}", gChatDetails.GroupChatName) },
                status = status
            };
            return message;
        }

        private String GetHtmlBody(IEnumerable<GChatMessageDetails> groupChatMessages)
        {
            StringBuilder sb = new StringBuilder();

            foreach (GChatMessageDetails chatMessage in groupChatMessages)
                sb.AppendLine(GetFormatedItem(chatMessage));

            return sb.ToString();
        }


        private string GetFormatedItem(GChatMessageDetails item)
        {
            string colour;
            StringBuilder message = new StringBuilder();
            colour = string.Empty;

            switch (item.MessageType)
            {
                case TypeMessage.Outgoing:
                    message.AppendLine(Properties.Resources.onlineIM);
                    colour = Properties.Resources.imoutgoing;
                    break;

                case TypeMessage.Incoming:
                    message.AppendLine(Properties.Resources.onlineContactIM);
                    colour = Properties.Resources.imincomming;
                    break;

                default:
                    break;
            }
            message.AppendLine(colour);

            message.AppendLine(ProtocolMessageIcons.GetIMHTMLProtocolIcon(item.ProtocolName));

            message.AppendLine(String.Format(" {0} [{1}]", WebUtility.HtmlEncode(item.DisplayName), item.MessageTime.ToLongTimeString()));

            string msgText = HtmlUtils.ParseTextForHtml(item.Message);
            msgText = HtmlUtils.ConvertTextToLink(msgText, true);

            message.AppendLine(String.Format("<table border=\"0\"><tr><td width=\"5\"></td><td>{0}</td></tr></table>", msgText));

            message.AppendLine(colour);
            message.AppendLine("<br/>");
            return message.ToString();
        }
    }
}
