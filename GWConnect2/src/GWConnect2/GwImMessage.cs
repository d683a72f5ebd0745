using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Text;

using GWConnect2.WebReference;

using NLog;

using ElleLia.SoapEngine;
using ElleLia.SoapEngine.Data;
using ElleLia.SoapEngine.EventHandlers;

using SkyLock;

using Tools.Common;

namespace GWConnect2
{
    class GwImMessage : GwMessageSynchBase<SynchronizeImMessage>
    {
        #region Events
        public event EventHandler<ExternalSynchArgs> ImMessageSyncEvent;
        #endregion Events

        #region Constructor
        public GwImMessage(GwEngineSoap gwEngine, ElleLia.SoapEngine.Interfaces.IFoldersSettings folderSettings):
            base(gwEngine, folderSettings)
        { }
        #endregion Constructor

        #region Sent To GroupWise
        protected override bool SendToGroupWise(ref WebReference.Mail message, string containerId, out string idMessage, bool onlyModify = false)
        {
            return _gwEngine.SendImEvent(message, containerId, onlyModify, out idMessage);
        }

        protected override void  CurrentMessageSynched(SynchronizeImMessage imMessage)
        {
 	        if (ImMessageSyncEvent != null)
                ImMessageSyncEvent(this, new ExternalSynchArgs(true, imMessage.ImMessages));
        }

        [FeatureIdAttribute("SendImEventsToGw")]
        protected override bool CanAddNewMessage()
        {
            return SkyLock.LicenseManager.IsAllowed(AllowedFeature.RSendImEventsToGw);
        }
        #endregion Sent To GroupWise

        #region Message Format

        protected override WebReference.Mail GetHistoryMessage(SynchronizeImMessage imMessage)
        {
            WebReference.Recipient[] recipients = new WebReference.Recipient[1];
            recipients[0] = new WebReference.Recipient();

            string addr = CreateEmailAddressString(imMessage.Name);
            recipients[0].email = addr;
            recipients[0].distType = WebReference.DistributionType.TO;

            From from = new From();
            from.displayName = imMessage.Name;

            WebReference.Distribution distribution = new WebReference.Distribution();
            distribution.recipients = recipients;
            distribution.from = from;
            distribution.to = addr;

            StringBuilder sbImHistory = new StringBuilder();
            string historyBegin = Properties.Resources.imHistoryBegin.Replace("[Zeit]", imMessage.Date);
            sbImHistory.AppendLine(historyBegin);
            sbImHistory.AppendLine(GetHtmlBody(imMessage.Content));
            sbImHistory.AppendLine(Properties.Resources.imHistoryEnd);

            WebReference.AttachmentItemInfo[] attinfo = new WebReference.AttachmentItemInfo[1];
            attinfo[0] = new WebReference.AttachmentItemInfo
            {
                name = "IMTranscript.htm",
                data = Encoding.UTF8.GetBytes(sbImHistory.ToString())
            };


            ItemStatus status = new ItemStatus { read = true, readSpecified = true };
            string subject = string.Format(Properties.Resources.ConversationHistorySubject, imMessage.Name, imMessage.Date);
            WebReference.Mail message = new WebReference.Mail
            {
                attachments = attinfo,
                distribution = distribution,
                subType = "Instant-Message",
                subject = subject,
                xField = new string[] { string.Format("X-gwconnect-peer-email: {0}", imMessage.RecipientID) },
                status = status
            };
            return message;
        }

        private String GetHtmlBody(IEnumerable<ImHistoryElement> history)
        {
            StringBuilder sb = new StringBuilder();
            foreach(ImHistoryElement item in history)
                sb.AppendLine(GetFormatedItem(item));
            return sb.ToString();
        }

        private string GetFormatedItem(ImHistoryElement item)
        {
            string colour;
            StringBuilder HTMLMessage = new StringBuilder();

            colour = string.Empty;

            switch (item.Type)
            {
                case TypeMessage.Outgoing:
                    HTMLMessage.AppendLine(Properties.Resources.onlineIM);
                    colour = Properties.Resources.imoutgoing;
                    break;

                case TypeMessage.Incoming:
                    HTMLMessage.AppendLine(Properties.Resources.onlineContactIM);
                    colour = Properties.Resources.imincomming;
                    break;
            }

            HTMLMessage.AppendLine(colour);

            string protocol = item.IsSubProtocol() ? item.SubProtocol : item.Protocol;

            HTMLMessage.AppendLine(ProtocolMessageIcons.GetIMHTMLProtocolIcon(protocol));

            HTMLMessage.AppendLine(string.Format(" {0} [{1}]", WebUtility.HtmlEncode(item.Name), item.DateTime.ToLongTimeString()));

            string msgText = HtmlUtils.ParseTextForHtml(item.Message);
            msgText = HtmlUtils.ConvertTextToLink(msgText, true);

            HTMLMessage.AppendLine(string.Format("<table border=\"0\"><tr><td width=\"5\"></td><td>{0}</td></tr></table>", msgText));

            HTMLMessage.AppendLine(colour);
            HTMLMessage.AppendLine("<br/>");

            return HTMLMessage.ToString();
        }
        #endregion Message Format

        protected override String GetCurrentFolderId(SynchronizeImMessage msg)
        {
            string currentFolderId = _folderSettings.ConfigFolders.IMFolderId;
            if (string.IsNullOrEmpty(currentFolderId))
            {
                string folderId = _gwEngine.GetFolderIDByName("Instant Messages");
                _folderSettings.ConfigFolders.IMFolderId = folderId;
                currentFolderId = folderId;
            }
            return currentFolderId;
        }
    }
}
