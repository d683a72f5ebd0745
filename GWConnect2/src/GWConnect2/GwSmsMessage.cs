using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Globalization;
using System.Net;
using System.ComponentModel.Design.Serialization;
using ElleLia.SoapEngine.Data;
using ElleLia.SoapEngine.Interfaces;
using ElleLia.SoapEngine.EventHandlers;
using Tools.Common;
using SkyLock;

#pragma warning disable 1591

namespace GWConnect2
{
	internal class GwSmsMessage : GwMessageSynchBase<SynchronizeSmsMessage>
	{
        public event EventHandler<ExternalSynchArgs> SmsMessageSyncEvent;
        public GwSmsMessage(GwEngineSoap gwEngine, IFoldersSettings folderSetting) 
            : base(gwEngine, folderSetting)
        {
        }

        [FeatureId("SendSmsEventsToGw")]
        public override void PutToGroupWise(object sender, EnvelopeMessageSynchArgs<SynchronizeSmsMessage> args)
        {
            if(SkyLock.LicenseManager.IsAllowed(AllowedFeature.RSendSmsEventsToGw))
                base.PutToGroupWise(sender, args);
        }

        protected override void CurrentMessageSynched(SynchronizeSmsMessage sms)
        {
            if (SmsMessageSyncEvent != null)
                SmsMessageSyncEvent(this, new ExternalSynchArgs(true, new List<long> { sms.ID }));
        }

        protected override string GetCurrentFolderId(SynchronizeSmsMessage msg)
        {
            var folderId = string.Empty;

            folderId = _folderSettings.ConfigFolders.SmsFolderId;

            if (string.IsNullOrEmpty(folderId))
            {
                var smsFolderId = _gwEngine.GetFolderIDByName(Properties.Resources.SMSFolderName);
                _folderSettings.ConfigFolders.SmsFolderId = smsFolderId;
                folderId = smsFolderId;
            }
            return folderId;
        }

        protected override bool SendToGroupWise(ref GWConnect2.WebReference.Mail message, string containerId, out string idMessage,
            bool onlyModify = false)
        {
            idMessage = string.Empty;
            return _gwEngine.SendSMSEvent(message, containerId);
        }

        protected override WebReference.Mail GetHistoryMessage(SynchronizeSmsMessage sms)
        {

            var email = CreateEmailAddressString(sms.Name);
            var recips = new[]
            {
                new WebReference.Recipient()
                {
                    email = email,
                    distType = GWConnect2.WebReference.DistributionType.TO
                }
            };
            var from = new WebReference.From
            {
                displayName = sms.Name
            };
            var distribution = new WebReference.Distribution
            {
                recipients = recips,
                from = from,
                to = email
            };

            var body = new StringBuilder();
            body.AppendLine(GetHTMLBody(sms));
            var attch = new[]
            {
                new GWConnect2.WebReference.AttachmentItemInfo
                {
                    name = "index.html",
                    data = Encoding.UTF8.GetBytes(body.ToString()),

                }
            };
            var subject = string.IsNullOrEmpty(sms.Name) ?
                string.Format(Properties.Resources.SmsSubjectOnlyNumber, sms.PhoneNumber, sms.Time)
                : string.Format(Properties.Resources.SmsSubject, sms.Name, sms.PhoneNumber, sms.Time);

            var smsStatus = new WebReference.ItemStatus
            {
                read = true,
                readSpecified = true
            };
            var result = new WebReference.Mail
            {
                attachments = attch,
                distribution = distribution,
                subType = "Send SMS form mobile",
                subject = subject,
                status = smsStatus,
                xField = new[] { string.Format(Properties.Resources.ExtFieldPhoneId, sms.ID) }
            };

            return result;
        }

        private string GetHTMLBody(SynchronizeSmsMessage sms)
        {
            string contact = string.IsNullOrEmpty(sms.Name) ? WebUtility.HtmlEncode(sms.PhoneNumber) : 
                string.Format(Properties.Resources.SmsContact, WebUtility.HtmlEncode(sms.Name), WebUtility.HtmlEncode(sms.PhoneNumber));
            string body = Properties.Resources.smsHTML;
            body = body.Replace(Properties.Resources.PlaceHolderTime, sms.Time.ToString(CultureInfo.InvariantCulture));
            body = body.Replace(Properties.Resources.PlaceHolderContact, contact);
            body = body.Replace(Properties.Resources.PlaceHolderMessage, WebUtility.HtmlEncode(sms.Content));
            return body;
        }

        protected override bool CanAddNewMessage()
        {
            return true;
        }
    }

    internal abstract class AbstractGWSocialMediaSynch
    {
        private const string RDefaultFolderName= "Mailbox";
        protected readonly GwEngineSoap _gwEngine;
        private BackgroundWorker _synchWorker;
        private readonly Queue<WebReference.Mail> _waitingMessages = new Queue<WebReference.Mail>();
        private readonly NLog.Logger _logger;
        private readonly string _subType;
        private readonly IFoldersSettings _folderSettings;
        
        public AbstractGWSocialMediaSynch(GwEngineSoap gwEngine, string subType, IFoldersSettings folderSettings)
        {
            _logger = NLog.LogManager.GetCurrentClassLogger();
            _folderSettings = folderSettings;
            _gwEngine = gwEngine;
            _subType = subType;
            _synchWorker = new BackgroundWorker();
            _synchWorker.DoWork += _synchWorkerDoWork;
            _synchWorker.RunWorkerCompleted += _synchWorkerRunWorkerCompleted;
        }

        private void _synchWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            var mailMessage = (WebReference.Mail)e.Argument;
            var containerId = GetContainer();
            _gwEngine.SendSocialMediaEvent(mailMessage, containerId);
        }

        private void _synchWorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            lock (_waitingMessages)
            {
                if (_waitingMessages.Count > 0 && !_synchWorker.IsBusy)
                    _synchWorker.RunWorkerAsync(_waitingMessages.Dequeue());
            }
        }

        public abstract void PutToGroupwise(ElleLia.SocialMedia.DataTransferObjects.ISocialMediaDTO messageToSynch);

        protected abstract string GetHTMLBody();

        protected abstract string GetSubject();

        protected abstract string CreateEmailAddressString();

        protected void SendMessageAsync()
        {
            var mailMessage = CreateMessage();
            lock (_waitingMessages)
            {
                if (_synchWorker.IsBusy)
                    _waitingMessages.Enqueue(mailMessage);
                else
                    _synchWorker.RunWorkerAsync(mailMessage);
            }
        }

        protected virtual void SetSocialGWFolder(String folderId)
        {
            _folderSettings.ConfigFolders.SocialFolderId = folderId;
        }

        protected virtual String GetSocialGWFolder()
        {
            return _folderSettings.ConfigFolders.SocialFolderId ?? String.Empty;
        }

        private string GetContainer()
        {
            var folderId = string.Empty;

            try
            {
                folderId = GetSocialGWFolder();

                if (string.IsNullOrEmpty(folderId))
                {
                    var defFolderId = _gwEngine.GetFolderIDByName(RDefaultFolderName);
                    SetSocialGWFolder(defFolderId);
                    folderId = defFolderId;
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            return folderId;
        }

        protected abstract GWConnect2.WebReference.From GetFromAddress();
        private WebReference.Mail CreateMessage()
        {
            var email = CreateEmailAddressString();

            var recips = new[]
            {
                new GWConnect2.WebReference.Recipient()
                {
                    email = email,
                    distType = GWConnect2.WebReference.DistributionType.TO
                }
            };
            var from = GetFromAddress();

            var distribution = new GWConnect2.WebReference.Distribution
            {
                recipients = recips,
                from = from,
                to = email
            };

            var body = new StringBuilder();
            body.AppendLine(GetHTMLBody());
            var attch = new[]
            {
                new GWConnect2.WebReference.AttachmentItemInfo
                {
                    name = "index.html",
                    data = Encoding.UTF8.GetBytes(body.ToString()),
                }
            };
            var subject = GetSubject();

            var smsStatus = new GWConnect2.WebReference.ItemStatus
            {
                read = true,
                readSpecified = true
            };
            var result = new GWConnect2.WebReference.Mail
            {
                attachments = attch,
                distribution = distribution,
                subType = _subType,
                subject = subject,
                status = smsStatus
            };

            return result;
        }
    }

    internal class GWTwitterMessage : AbstractGWSocialMediaSynch
    {
        private ElleLia.SocialMedia.DataTransferObjects.TwitterPostDTO _post;

        public GWTwitterMessage(GwEngineSoap gwEngine, IFoldersSettings folderSettings)
            : base(gwEngine, ConstantsStore.GWC3POTwitterType, folderSettings)
        {
        }

        protected override string CreateEmailAddressString()
        {
            var geAddress = _gwEngine.AccountInfo.EMail;
            var result = !string.IsNullOrEmpty(_post.PostDisplayName) ? 
                string.Format("\"{0}\" <{1}>", _post.PostDisplayName, geAddress) : geAddress;
            return result;
        }

        protected override string GetHTMLBody()
        {
            string body = Properties.Resources.twitterEventHTML;
            body = body.Replace(Properties.Resources.PlaceHolderTime, _post.PostTime.ToString(CultureInfo.InvariantCulture));
            body = body.Replace(Properties.Resources.PlaceHolderTwitterDisplayName, WebUtility.HtmlEncode(_post.PostDisplayName));
            body = body.Replace(Properties.Resources.PlaceHolderMessage, HtmlUtils.ConvertTextToLink(_post.Text, false));
            return body;
        }

        protected override string GetSubject()
        {
            var result = string.IsNullOrEmpty(_post.PostDisplayName)
                ? string.Format(Properties.Resources.TwitterSubjectUnknown, _post.PostTime)
                : string.Format(Properties.Resources.TwitterSubjectWithSender, _post.PostDisplayName, _post.PostTime);

            return result;
        }

        protected override WebReference.From GetFromAddress()
        {
            var from = new WebReference.From
            {
                displayName = _post.PostDisplayName
            };
            return from;
        }

        public override void PutToGroupwise(ElleLia.SocialMedia.DataTransferObjects.ISocialMediaDTO messageToSynch)
        {
            _post = messageToSynch as ElleLia.SocialMedia.DataTransferObjects.TwitterPostDTO;

            if (_post != null) SendMessageAsync();
        }
    }

    internal class LoginResult
    {
        private bool _connected;
        private GWConnect2.WebReference.GroupWiseBinding _binding;
        private string _loginResult;

        public bool Connected
        {
            get { return _connected; }
            private set { _connected = value; }
        }

        public GWConnect2.WebReference.GroupWiseBinding Binding
        {
            get { return _binding; }
            private set { _binding = value; }
        }

        public string LoginResultMessage
        {
            get { return _loginResult; }
            private set { _loginResult = value; }
        }

        public LoginResult(bool connected, GWConnect2.WebReference.GroupWiseBinding binding, string loginResult)
        {
            Connected = connected;
            Binding = binding;
            LoginResultMessage = loginResult;
        }
    }
}

#pragma warning restore 1591
