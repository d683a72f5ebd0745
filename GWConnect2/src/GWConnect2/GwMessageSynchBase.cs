using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

using GWConnect2.WebReference;

using NLog;

using ElleLia.SoapEngine.Data;
using ElleLia.SoapEngine.EventHandlers;
using ElleLia.SoapEngine.Interfaces;

using SkyLock;

using Tools.Common;

namespace GWConnect2
{
    public abstract class GwMessageSynchBase<MsgType> : IDisposable
    {
        #region Private Fields
        protected const string RDefaultFolderName = "Mailbox";
        protected static readonly Logger _logger = LogManager.GetCurrentClassLogger();

        protected IFoldersSettings _folderSettings;
        private readonly Queue<MsgType> _jobsQueue;
        protected readonly GwEngineSoap _gwEngine;
        private BackgroundWorker _bkWorker;

        private CultureInfo _culture;
        private bool _disposed;
        #endregion

        #region Events
        public event EventHandler AllMessageSynchCompleted;
        #endregion Events

        #region Protected
        protected abstract String GetCurrentFolderId(MsgType msg);
        protected abstract bool SendToGroupWise(ref WebReference.Mail message, string containerId, out string idMessage, bool onlyModify = false);
        protected abstract WebReference.Mail GetHistoryMessage(MsgType imMessage);
        protected abstract void CurrentMessageSynched(MsgType imMessage);
        protected abstract bool CanAddNewMessage();
        #endregion Protected

        #region Constructor
        public GwMessageSynchBase(GwEngineSoap gwEngine, IFoldersSettings folderSettings)
        {
            _folderSettings = folderSettings;
            _jobsQueue = new Queue<MsgType>();
            _gwEngine = gwEngine;
            _bkWorker = new BackgroundWorker { WorkerSupportsCancellation = true  };
            _bkWorker.DoWork += WorkerSendMessageHistory;
            _bkWorker.RunWorkerCompleted += RunWorkerCompleted;          
        }
        #endregion Constructor

        #region Private Method

        void WorkerSendMessageHistory(object sender, DoWorkEventArgs e)
        {
            try
            {
                MakeMessage(_jobsQueue.Peek());
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        private void MakeMessage(MsgType msgToSynch)
        {
            if (System.Threading.Thread.CurrentThread.CurrentUICulture.ToString() != Properties.Settings.Default.AppLanguage)
            {
                _culture = null;
                _culture = new CultureInfo(Properties.Settings.Default.AppLanguage);
                System.Threading.Thread.CurrentThread.CurrentUICulture = _culture;
            }

            if (!_gwEngine.Connected)
                return;


            try
            {
                WebReference.Mail message = GetHistoryMessage(msgToSynch);
                String currentFolderId = GetCurrentFolderId(msgToSynch);
                string messageId;
                bool result;
                bool ignore = !CanAddNewMessage();
                if (SendToGroupWise(ref message, currentFolderId, out messageId, ignore))
                    result = true;
                else if (!string.IsNullOrEmpty(messageId))
                {
                    message.id = messageId;
                    result = _gwEngine.ModifyImEvent(message, currentFolderId);
                }
                else
                    result = false;

                if (result)
                    CurrentMessageSynched(msgToSynch);
            }
            catch (Exception e)
            {
                _logger.Error(e);
            }
        }

        [FeatureIdAttribute("SendNoteToGw")]
        protected string AddNoteToHtml(string note)
        {
            if (!SkyLock.LicenseManager.IsAllowed(AllowedFeature.RSendNoteToGw))
                return string.Empty;

            string messageContact = Properties.Resources.phoneEventNote;
            messageContact = messageContact.Replace("[Note]", HtmlUtils.ParseTextForHtml(note));
            return (messageContact);
        }
        #endregion Private Method

        #region Public methods
        public virtual void PutToGroupWise(object sender, EnvelopeMessageSynchArgs<MsgType> args)
        {
            if (_gwEngine.Connected)
            {
                foreach (MsgType message in args.Messages)
                {
                    if (!_jobsQueue.Contains(message))
                        _jobsQueue.Enqueue(message);
                }
                StartSynchToGw();
            }
            else
                SendAllMessageSynchCompleted();
        }
        #endregion Public methods

        #region Synch To Gw
        private void SendAllMessageSynchCompleted()
        {
            if (AllMessageSynchCompleted != null)
                AllMessageSynchCompleted(this, null);
        }

        private void StartSynchToGw()
        {
            try
            {
                if ((_jobsQueue.Count > 0) && _bkWorker != null && !_bkWorker.IsBusy)
                    _bkWorker.RunWorkerAsync();
                else
                    SendAllMessageSynchCompleted();
            }
            catch (Exception e)
            {
                _logger.Error(e);
            }
        }

        #endregion Synch To Gw

        #region Background Worker
        private void RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                _jobsQueue.Dequeue();
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                _bkWorker.Dispose();
                _bkWorker = null;
            }
            if (_jobsQueue.Count > 0)
            {
                if (_bkWorker != null)
                    _bkWorker.RunWorkerAsync();
            }
            else
                SendAllMessageSynchCompleted();
        }

        #endregion Background Worker

        protected string CreateEmailAddressString(string name)
        {
            string recipientString =  !string.IsNullOrEmpty(name) ? String.Format("{0} <{1}>", name, _gwEngine.AccountInfo.EMail) : _gwEngine.AccountInfo.EMail;
            return recipientString;
        }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
        }

        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    if (_bkWorker != null)
                        _bkWorker.Dispose();
                }
                _disposed = true;
            }
        }
        #endregion IDisposable Members
    }

}
