using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Web.Services.Protocols;
using GWConnect2.EventArguments;
using GWConnect2.Properties;
using GWConnect2.WebReference;
using ElleLia.Abstract;
using ElleLia.EventArguments;
using ElleLia.SoapEngine;
using ElleLia.SoapEngine.Data;
using ElleLia.SoapEngine.EventArguments;
using ElleLia.SoapEngine.EventHandlers;
using ElleLia.SoapEngine.Interfaces;
using ElleLia.SocialMedia.EventArguments;

namespace GWConnect2
{
    /// <summary>
    /// Обеспечивает взаимодействие с GW.
    /// </summary>
    [LicenseProvider(typeof(egkUGlTX0DmktRqHEE.eV2KpXFBxUd2YTmGSA))]
    public sealed class GWController : IExternalContactProvider, IDisposable, IGWEngine, IAddressBooksWorker, ISynchronizationEvents, IFolderWorker
    {
        #region Fields

        private readonly GwEngineSoap _gwEngine;
        private readonly GWMessageses _gwMessages;
        private readonly GwSmsMessage _gwSMSMesage;
        private readonly GwImMessage _gwImMessage;
        private readonly GWGChatMessage _gwGChatMessage;
        private readonly GWTwitterMessage _gwTwitterMessage;
        private FolderSettingController _folderSettingController;
        private bool _disposed;

        #endregion

        static GWController()
        {
            LicenseManager.Validate(typeof(GWController));
        }

        public GWController(GWAccountParameters account)
        {
            ConnectMode = ConnectMode.SOAP;
            _folderSettingController = new FolderSettingController();
            _gwEngine = new GwEngineSoap(account);
            _gwEngine.ConnectChangedEvent += GWEngineConnectChangedEvent;
            _gwEngine.GroupwiseCheckCompleted += GWEnginePingGroupwiseCompleted;
            _gwEngine.GetAddressBookNameListCompletedEvent += GWEngineGetABNameListCompletedEvent;
            _gwEngine.OnlineABStatusChangedEvent += GWEngineOnlineABStatusChangedEvent;
            _gwEngine.FolderListLoadedEvent += GWEngineFolderListLoaded;
            _gwEngine.OnOnlineContactsSaveToStorage += GwOnlineContactsSaveToStorage;
            _gwMessages = new GWMessageses(_gwEngine, _folderSettingController);
            _gwMessages.MessageSyncEvent += GWMessagesMessageSyncEvent;
            _gwMessages.AllMessageSynchCompleted += GWAllCallSynchCompleted;
            _gwSMSMesage = new GwSmsMessage(_gwEngine, _folderSettingController);
            _gwSMSMesage.SmsMessageSyncEvent += _gwSMSMesageSyncEvent;
            _gwSMSMesage.AllMessageSynchCompleted += GwAllSMSSynchCompletedEvent;
            _gwImMessage = new GwImMessage(_gwEngine, _folderSettingController);
            _gwImMessage.ImMessageSyncEvent += GwImMessageSyncEvent;
            _gwImMessage.AllMessageSynchCompleted += GWAllImSynchCompleted;
            _gwGChatMessage = new GWGChatMessage(_gwEngine, _folderSettingController);
            _gwGChatMessage.GChatMessageSyncEvent += GwGChatMessageSyncEvent;
            _gwGChatMessage.AllMessageSynchCompleted += GWAllGChatSynchCompleted;
            _gwTwitterMessage = new GWTwitterMessage(_gwEngine, _folderSettingController);
        }

        #region Props

        public ConnectMode ConnectMode { get; private set; }

        #region AccountInfo

        public IBaseAccountInfo AccountInfo
        {
            get { return _gwEngine.AccountInfo; }
        }

        #endregion

        #endregion

        #region Impl

        #region Клиент

        #region Подключение и синхронизация

        private void RemoveEventsGwEngineSoap()
        {
            _gwEngine.ConnectChangedEvent -= GWEngineConnectChangedEvent;
            _gwEngine.GroupwiseCheckCompleted -= GWEnginePingGroupwiseCompleted;
            _gwEngine.GetAddressBookNameListCompletedEvent -= GWEngineGetABNameListCompletedEvent;
            _gwEngine.OnlineABStatusChangedEvent -= GWEngineOnlineABStatusChangedEvent;
            _gwEngine.FolderListLoadedEvent -= GWEngineFolderListLoaded;
            _gwEngine.OnOnlineContactsSaveToStorage -= GwOnlineContactsSaveToStorage;
        }

        private void RemoveEventsGWMessageses()
        {
            _gwMessages.MessageSyncEvent -= GWMessagesMessageSyncEvent;
            _gwMessages.AllMessageSynchCompleted -= GWAllCallSynchCompleted;
        }

        private void RemoveEventsGwSmsMessage()
        {
            _gwSMSMesage.SmsMessageSyncEvent -= _gwSMSMesageSyncEvent;
            _gwSMSMesage.AllMessageSynchCompleted -= GwAllSMSSynchCompletedEvent;
        }

        private void RemoveEventsGwImMessage()
        {
            _gwImMessage.ImMessageSyncEvent -= GwImMessageSyncEvent;
            _gwImMessage.AllMessageSynchCompleted -= GWAllImSynchCompleted;
        }


        #region IAddressBooksWorker

        private void GWEngineOnlineABStatusChangedEvent(object sender, UpdatedABEventArgs e)
        {
            if (OnlineABStatusChangedEvent != null)
                OnlineABStatusChangedEvent(this, e);
        }

        #endregion

        #region IGWEngine

        private void GWEngineGetABNameListCompletedEvent(object sender, GetAddressBookNameListEventArgs e)
        {
            if (GetAddressBookNameListCompletedEvent != null)
                GetAddressBookNameListCompletedEvent(this, e);
        }

        private void GWEngineConnectChangedEvent(object sender, EmailConnectEventArgs e)
        {
            if (ConnectChangedEvent != null)
                ConnectChangedEvent(this, e);
        }

        private void GWEnginePingGroupwiseCompleted(object sender, EmailConnectEventArgs e)
        {
            if (AccountCheckCompleted != null)
                AccountCheckCompleted(this, e);
        }

        private void GWEngineFolderListLoaded(object sender, FolderListLoadedArgs e)
        {
            List<MailFolder> sList = new List<MailFolder>();

            if (e.Folders != null && e.Folders.Length > 0)
            {
                string ownerId = e.Folders[0].id;
                
                for (int i = 1; i < e.Folders.Length; i++)
                {
                    Folder folder = e.Folders[i];

                    if (IsAccessibleFolder(folder))
                    { 
                        if (folder.parent.Equals(ownerId))
                        {
                            string sId = folder.id;
                            int ind = sId.IndexOf(':');
                            if (ind > 0)
                                sId = sId.Remove(ind);
                            MailFolder mai = new MailFolder(sId, folder.name);
                            sList.Add(mai);
                        }
                        else
                        {
                            MailFolder cMail = TreeNodeSeraching(sList, folder.parent);
                            if (cMail != null)
                            {
                                MailFolder fMap = new MailFolder(folder.id, folder.name, cMail);
                                cMail.Childrens.Add(fMap);
                            }
                        }
                    }
                }
            }
            MailFolderArgs args = new MailFolderArgs(sList);

            if (GetFoldersEvent != null)
                GetFoldersEvent(this, args);
        }

        private bool IsAccessibleFolder(Folder folder)
        {
            bool result = true;
            SystemFolder sFolder = folder as SystemFolder;
            if (sFolder != null)
            {
                SystemFolder nSfolder = sFolder;
                result = nSfolder.folderType == FolderType.Undefined ||
                         nSfolder.folderType == FolderType.Cabinet ||
                         nSfolder.folderType == FolderType.Checklist ||
                         nSfolder.folderType == FolderType.Draft;
            }
            return result;
        }

        private MailFolder TreeNodeSeraching(IEnumerable<MailFolder> source, string parentId)
        {
            MailFolder child = source.FirstOrDefault(n => n.ID == parentId || parentId.StartsWith(n.ID + ":", StringComparison.Ordinal));
            if (child == null)
            {
                foreach (MailFolder node in source)
                {
                    child = TreeNodeSeraching(node.Childrens, parentId);
                    if (child != null)
                        return child;
                }
            }
            else
            {
                return child;
            }
            return null;
        }

        private bool _isSetOffline;
        public bool IsSetOffline
        {
            get { return _isSetOffline; }
            set { _isSetOffline = value; }
        }

        public bool StartGroupWisePing()
        {
            return _gwEngine.StartGroupWisePing();
        }

        public bool Connected
        {
            get { return _gwEngine.Connected; }
        }

        public AbstractOnlineAddressBooks OnlineBooks
        {
            get { return _gwEngine.OnlineBooks; }
        }

        public void Login()
        {
            _gwEngine.Login();
        }

        public void Logout()
        {
            _gwEngine.Logout();
        }

        public bool UpdateOnlineAddressBook(string name)
        {
            return (_gwEngine.UpdateOnlineAddressBook(name));
        }

        public void UpdateOnlineAddressBooks()
        {
            _gwEngine.UpdateOnlineAddressBooks();
        }

        public void GetAddressBookNameListAsync()
        {
            _gwEngine.GetAddressBookNameListAsync();
        }

        public void GetFolderList()
        {
           _gwEngine.GetFolderList();
        }

        #endregion

        #endregion

        #region IAddressBooksWorker

        #region Публичные методы

        public void OnlineBookSaveToStorageCompleted(object sender, OnlineBookInfoArgs args)
        {
            _gwEngine.OnlineBookSaveToStorageCompleted(sender, args);
        }

        #endregion

        #region Реализация

        void GwOnlineContactsSaveToStorage(object sender, OnlineBookInfoArgs args)
        {
            if (OnOnlineContactsSaveToStorage != null)
                OnOnlineContactsSaveToStorage(sender, args);
        }

        #endregion

        #endregion

        #region ISynchronizationEvents

        #region EmailMessage

        private void GWMessagesMessageSyncEvent(object sender, ExternalSynchArgs e)
        {
            if (MessageSyncEvent != null)
                MessageSyncEvent(this, e);
        }

        private void GWAllCallSynchCompleted(object sender, EventArgs args)
        {
            if (AllCallEventSynchCompleted != null) 
                AllCallEventSynchCompleted(sender, args);
        }

        public void PutCallToSynchronize(object sender, EnvelopeMessageSynchArgs<SynchronizeCallMessage> args)
        {
            _gwMessages.PutToGroupWise(sender, args);
        }

        #endregion

        #region GWSmsMessage

        private void _gwSMSMesageSyncEvent(object sender, ExternalSynchArgs e)
        {
            if (SMSMessageSyncEvent != null)
                SMSMessageSyncEvent(this, e);
        }

        private void GwAllSMSSynchCompletedEvent(object sender, EventArgs e)
        {
            if (AllSmsSynchCompleted != null)
                AllSmsSynchCompleted(this, e);
        }

        public void PutSmsToSynchronize(object sender, EnvelopeMessageSynchArgs<SynchronizeSmsMessage> args)
        {
            _gwSMSMesage.PutToGroupWise(sender, args);
        }

        #endregion

        #region IM

        public void GwImMessageSyncEvent(object sender, ExternalSynchArgs e)
        {
            if (ImMessageSyncEvent != null)
                ImMessageSyncEvent(this, e);
        }

        private void GWAllImSynchCompleted(object sender, EventArgs args)
        {
            if (AllImEventSynchCompleted != null)
                AllImEventSynchCompleted(sender, args);
        }

        public void PutImToSynchronize(object sender, EnvelopeMessageSynchArgs<SynchronizeImMessage> args)
        {
            _gwImMessage.PutToGroupWise(sender, args);
        }

        #endregion

        #region GChat

        public void PutGChatToSynchronize(object sender, EnvelopeMessageSynchArgs<SynchronizeGChatMessage> args)
        {
            _gwGChatMessage.PutToGroupWise(sender, args);
        }

        private void GwGChatMessageSyncEvent(object sender, ExternalSynchArgs e)
        {
            if (GroupChatMessageSyncEvent != null)
                GroupChatMessageSyncEvent(this, e);
        }

        private void GWAllGChatSynchCompleted(object sender, EventArgs args)
        {
            if (AllGChatEventSynchCompleted != null)
                AllGChatEventSynchCompleted(sender, args);
        }

        #endregion

        #region Web

        public void PutTwitterMessageToGroupwise(object sender, SynchTwitterGroupWiseArgs args)
        {
            _gwTwitterMessage.PutToGroupwise(args.Post);
        }

        #endregion

        #endregion

        #region IFolderWorker

        public bool IsInitialized
        {
            get { return true; }
        }

        public IConfigFolders CallsFolder
        {
            get { return _folderSettingController.ConfigFolders; }
            set { _folderSettingController.UpdateFoldersSettings(value); }
        }



        #endregion

        #region Общие события

        public event EventHandler<MailFolderArgs> GetFoldersEvent;

        public event EventHandler<EmailConnectEventArgs> AccountCheckCompleted;

        public event EventHandler<EmailConnectEventArgs> ConnectChangedEvent;

        public event EventHandler<GetAddressBookNameListEventArgs> GetAddressBookNameListCompletedEvent;

        public event EventHandler<UpdatedABEventArgs> OnlineABStatusChangedEvent;

        public event EventHandler<ContactsLoadFromAddressBookArgs> ContactsLoadFromAddressBookEvent;

        public event EventHandler<OnlineBookInfoArgs> OnOnlineContactsSaveToStorage;

        public event EventHandler<ExternalSynchArgs> MessageSyncEvent;

        public event EventHandler AllCallEventSynchCompleted;

        public event EventHandler AllSmsSynchCompleted;

        public event EventHandler<ExternalSynchArgs> SMSMessageSyncEvent;

        public event EventHandler AllImEventSynchCompleted;

        public event EventHandler AllGChatEventSynchCompleted;

        public event EventHandler<ExternalSynchArgs> ImMessageSyncEvent;

        public event EventHandler<ExternalSynchArgs> GroupChatMessageSyncEvent;

        public event EventHandler OnDispose;

        #endregion

        #region Публичные методы

        #region IDisposable

        public void Dispose()
        {
            OnDisposeHandler();
            Dispose(true);
        }

        private void OnDisposeHandler()
        {
            if (OnDispose != null)
                OnDispose(this, new EventArgs());
        }

        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    if (_gwMessages != null)
                    {
                        RemoveEventsGWMessageses();
                        _gwMessages.Dispose();
                    }
                    if (_gwSMSMesage != null)
                    {
                        RemoveEventsGwSmsMessage();
                        _gwSMSMesage.Dispose();
                    }
                    if (_gwImMessage != null)
                    {
                        RemoveEventsGwImMessage();
                        _gwImMessage.Dispose();
                    }
                    if (_gwEngine != null)
                    {
                        RemoveEventsGwEngineSoap();
                        _gwEngine.Dispose();
                    }
                }
                _disposed = true;
            }
        }

        #endregion

        #endregion


        #region IEmail Members

        public bool SendCallEvent(ref Mail gwMess, String containerId, Mail idMessage)
        {
            return _gwEngine.SendCallEvent(ref gwMess, containerId, idMessage);
        }


        public bool SendSMSEvent(Mail msg, string containerId)
        {
            return _gwEngine.SendSMSEvent(msg, containerId);
        }

        public bool SendImEvent(Mail imMessage, String containerId, bool onlyModify,out String idMsg)
        {
            return _gwEngine.SendImEvent(imMessage, containerId, onlyModify,out idMsg);
        }

        public bool ModifyImEvent(Mail mail, string containerId)
        {
            return _gwEngine.ModifyImEvent(mail, containerId);
        }

        public bool SendEmail(string email, string subject, string text, string emailType)
        {
            return _gwEngine.SendEmail(email, subject, text, emailType);
        }

        public bool RemoteStorageIsActive()
        {
            return Connected;
        }

        #endregion

        #endregion

        #endregion
    }
}
