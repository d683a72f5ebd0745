/*
 * Exposes one shared object that fronts a mail-and-sync controller. Callers reach it through
 * Instance, call Initialize with account parameters to build a GWController, and then use login,
 * address-book, folder, send and synchronize members that are forwarded to it. While no controller
 * exists, most reads, sends and list requests go to a GWControllerNull made once in the
 * constructor, while login, logout, address-book updates, setters and the Put… synchronize calls
 * do nothing. Each controller event is caught by a private handler and raised again from this
 * object with the same sender and arguments, so subscribers attach here once and their handlers
 * outlive any controller.
 */
using GWConnect2.WebReference;
using NLog;
using ElleLia.Abstract;
using ElleLia.Enums;
using ElleLia.SoapEngine.Data;
using ElleLia.SoapEngine.EventArguments;
using ElleLia.SoapEngine.EventHandlers;
using ElleLia.SoapEngine.Interfaces;
using System;
using System.ComponentModel;
using System.Net.Sockets;
using ElleLia;
using ElleLia.EventArguments;
using ElleLia.SocialMedia.EventArguments;
using System.Net.Security;

namespace GWConnect2
{
    /// <summary>
    /// Ties the type to SpecialLicenseProvider, which LicenseManager.Validate in the static
    /// constructor consults.
    /// </summary>
    [LicenseProvider(typeof(SpecialLicenseProvider))]
    public class GWManager : IExternalContactProvider, IDisposable, IGWEngine, IAddressBooksWorker, ISynchronizationEvents, IFolderWorker
    {
        #region Singleton
        /// <summary>
        /// Created on the first read of Instance and returned by every later read.
        /// </summary>
        protected static GWManager _gwManager;
        #endregion
        #region Private
        /// <summary>
        /// Live controller: null until Initialize runs, and null again after Dispose. Most members
        /// test it for null and otherwise use _gwControllerNull.
        /// </summary>
        private GWController _gwController;
        /// <summary>
        /// Made once in the constructor and never replaced. Its address-book list, contact load and
        /// folder events go through the same relay handlers as the live controller's events.
        /// </summary>
        private GWControllerNull _gwControllerNull;
        #endregion
        #region Public

        #region Custom events

        /// <summary>
        /// Public events raised again from the controllers' events. Each private handler below
        /// checks for subscribers before invoking, so nothing is raised when none are attached.
        /// </summary>
        public event System.EventHandler<MailFolderArgs> GetFoldersEvent;
        public event System.EventHandler<ElleLia.EventArguments.EmailConnectEventArgs> ConnectChangedEvent;
        public event System.EventHandler<UpdatedABEventArgs> OnlineABStatusChangedEvent;
        public event System.EventHandler<ElleLia.EventArguments.EmailConnectEventArgs> AccountCheckCompleted;
        public event System.EventHandler<OnlineBookInfoArgs> OnOnlineContactsSaveToStorage;

        public event System.EventHandler<GetAddressBookNameListEventArgs> GetAddressBookNameListCompletedEvent;
        public event System.EventHandler<ContactsLoadFromAddressBookArgs> ContactsLoadFromAddressBookEvent;

        public event System.EventHandler<ExternalSynchArgs> SMSMessageSyncEvent;
        public event System.EventHandler AllSmsSynchCompleted;
        public event System.EventHandler AllCallEventSynchCompleted;
        public event System.EventHandler<ExternalSynchArgs> MessageSyncEvent;
        public event System.EventHandler<ExternalSynchArgs> ImMessageSyncEvent;
        public event System.EventHandler<ExternalSynchArgs> GroupChatMessageSyncEvent;
        public event System.EventHandler AllImEventSynchCompleted;
        public event System.EventHandler AllGChatEventSynchCompleted;

        /// <summary>
        /// Raised when the live controller reports its own disposal, before this object detaches
        /// its handlers from it.
        /// </summary>
        public event System.EventHandler OnDispose;
        #endregion
        #endregion

        #region Constructors, destructors. Singleton pattern implementation
        /// <summary>
        /// Runs once before the type is first used. LicenseManager.Validate throws a
        /// LicenseException when no license can be granted, and an exception here makes every later
        /// use of the type fail with a TypeInitializationException.
        /// </summary>
        static GWManager()
        {
            LicenseManager.Validate(typeof(GWManager));
        }

        /// <summary>
        /// Protected, so outside code gets the object through Instance. Only the fallback's events
        /// are wired here; the live controller's events are wired later by InitEvents.
        /// </summary>
        protected GWManager()
        {

            _gwControllerNull = new GWControllerNull();
            // This anonymous handler has no name outside code could use to remove it, so
            // GetFoldersEvent keeps at least one subscriber.
            GetFoldersEvent += (param0, param1) => { };
            _gwControllerNull.GetAddressBookNameListCompletedEvent += new EventHandler<GetAddressBookNameListEventArgs>(GWController_GetAddressBookNameListCompletedEvent);
            _gwControllerNull.ContactsLoadFromAddressBookEvent += new EventHandler<ContactsLoadFromAddressBookArgs>(GWController_ContactsLoadFromAddressBookEvent);
            _gwControllerNull.GetFoldersEvent += new EventHandler<MailFolderArgs>(this.GetFoldersEventRespounce);
        }

        public static GWManager Instance
        {
            get
            {
                if (_gwManager == null)
                {
                    _gwManager = new GWManager();
                }

                return _gwManager;
            }
        }

        #endregion

        #region Initialization and Registration  methods
        /// <summary>
        /// Replaces any existing controller. The old one is disposed first, then a new one is built
        /// from the account and its events are wired, so after repeated calls only the newest
        /// controller is in use.
        /// </summary>
        public void Initialize(GWAccountParameters account)
        {

            if (_gwController != null)
            {
                // Disposal happens while the field still holds the old controller. If that raises
                // OnDispose, GWController_OnDispose and RemoveEvents act on the old instance, not
                // the new one.
                _gwController.Dispose();
            }

            _gwController = new GWController(account);
            InitEvents();
        }

        /// <summary>
        /// Subscribes the relay handlers to the live controller. RemoveEvents detaches handlers
        /// from it when the controller reports its disposal.
        /// </summary>
        private void InitEvents()
        {
            if (_gwController == null)
            {
                return;
            }
            _gwController.ConnectChangedEvent += new EventHandler<ElleLia.EventArguments.EmailConnectEventArgs>(GWController_ConnectChangedEvent);
            _gwController.AccountCheckCompleted += new EventHandler<ElleLia.EventArguments.EmailConnectEventArgs>(this.GWController_GroupwiseCheckCompleted);

            _gwController.GetAddressBookNameListCompletedEvent += new EventHandler<GetAddressBookNameListEventArgs>(GWController_GetAddressBookNameListCompletedEvent);
            _gwController.OnlineABStatusChangedEvent += new EventHandler<UpdatedABEventArgs>(GWController_OnlineABStatusChangedEvent);
            _gwController.ContactsLoadFromAddressBookEvent += new EventHandler<ContactsLoadFromAddressBookArgs>(GWController_ContactsLoadFromAddressBookEvent);
            _gwController.OnOnlineContactsSaveToStorage += new EventHandler<OnlineBookInfoArgs>(GWController_OnOnlineContactsSaveToStorage);
            _gwController.GetFoldersEvent += new EventHandler<MailFolderArgs>(this.GetFoldersEventRespounce);
            _gwController.MessageSyncEvent += new EventHandler<ExternalSynchArgs>(this.GWController_MessageSyncEvent);
            _gwController.ImMessageSyncEvent += new EventHandler<ExternalSynchArgs>(this.GWController_ImMessageSyncEvent);
            _gwController.SMSMessageSyncEvent += new EventHandler<ExternalSynchArgs>(this.GWController_SMSMessageSyncEvent);
            _gwController.GroupChatMessageSyncEvent += new EventHandler<ExternalSynchArgs>(this.GWController_GChatMessageSyncEvent);
            _gwController.AllSmsSynchCompleted += new EventHandler(this.GWController_AllSmsSynchCompleted);
            _gwController.AllCallEventSynchCompleted += new EventHandler(this.GWController_AllCallEventSynchCompleted);
            _gwController.AllImEventSynchCompleted += new EventHandler(this.GWController_AllImEventSynchCompleted);
            _gwController.AllGChatEventSynchCompleted += new EventHandler( this.GWController_AllGChatEventSyncComplete);
            _gwController.OnDispose += new EventHandler(this.GWController_OnDispose);
        }
        #endregion

        #region Event handlers
        /// <summary>
        /// Receives folder events from both the fallback and the live controller and passes the
        /// original sender through unchanged.
        /// </summary>
        void GetFoldersEventRespounce(object sender, MailFolderArgs e)
        {
            if (GetFoldersEvent != null)
            {
                GetFoldersEvent(sender, e);
            }


        }
        void GWController_AllImEventSynchCompleted(object sender, EventArgs e)
        {
            if (AllImEventSynchCompleted != null)
            {
                this.AllImEventSynchCompleted(sender, e);
            }
        }
        void GWController_ImMessageSyncEvent(object sender, ExternalSynchArgs e)
        {
            if (ImMessageSyncEvent != null)
            {
                this.ImMessageSyncEvent(sender, e);
            }
        }
        void GWController_AllGChatEventSyncComplete(object sender, EventArgs e)
        {
            if (AllGChatEventSynchCompleted != null)
            {
                this.AllGChatEventSynchCompleted(sender, e);
            }
        }
        void GWController_GChatMessageSyncEvent(object sender, ExternalSynchArgs e)
        {
            if (GroupChatMessageSyncEvent != null)
            {
                this.GroupChatMessageSyncEvent(sender, e);
            }
        }
        void GWController_MessageSyncEvent(object sender, ExternalSynchArgs e)
        {
            if (MessageSyncEvent != null)
            {
                this.MessageSyncEvent(sender, e);
            }
        }
        void GWController_AllCallEventSynchCompleted(object sender, EventArgs e)
        {
            if (this.AllCallEventSynchCompleted != null)
            {
                this.AllCallEventSynchCompleted(sender, e);
            }
        }
        void GWController_AllSmsSynchCompleted(object sender, EventArgs e)
        {
            if (this.AllSmsSynchCompleted != null)
            {
                this.AllSmsSynchCompleted(sender, e);
            }
        }
        void GWController_SMSMessageSyncEvent(object sender, ExternalSynchArgs e)
        {
            if (this.SMSMessageSyncEvent != null)
            {
                this.SMSMessageSyncEvent(sender, e);
            }
        }
        void GWController_ContactsLoadFromAddressBookEvent(object sender, ContactsLoadFromAddressBookArgs e)
        {
            if (ContactsLoadFromAddressBookEvent != null)
            {
                ContactsLoadFromAddressBookEvent(sender, e);
            }
        }
        void GWController_GetAddressBookNameListCompletedEvent(object sender, GetAddressBookNameListEventArgs e)
        {
            if (GetAddressBookNameListCompletedEvent != null)
            {
                GetAddressBookNameListCompletedEvent(sender, e);
            }
        }
        void GWController_OnOnlineContactsSaveToStorage(object sender, OnlineBookInfoArgs e)
        {
            if (OnOnlineContactsSaveToStorage != null)
            {
                OnOnlineContactsSaveToStorage(sender, e);
            }
        }
        /// <summary>
        /// Raised under the public name AccountCheckCompleted.
        /// </summary>
        void GWController_GroupwiseCheckCompleted(object sender, ElleLia.EventArguments.EmailConnectEventArgs e)
        {
            if (AccountCheckCompleted != null)
            {
                AccountCheckCompleted(sender, e);
            }
        }
        void GWController_OnlineABStatusChangedEvent(object sender, UpdatedABEventArgs e)
        {
            if (OnlineABStatusChangedEvent != null)
            {
                // Invoke behaves the same as calling the delegate directly, as the other relays
                // do.
                OnlineABStatusChangedEvent.Invoke(sender, e);
            }
        }
        void GWController_ConnectChangedEvent(object sender, ElleLia.EventArguments.EmailConnectEventArgs e)
        {
            if (this.ConnectChangedEvent != null)
            {
                this.ConnectChangedEvent(sender, e);
            }
        }
        #endregion


        #region Public methods
        /// <summary>
        /// Reports the fallback's state until Initialize has run, and again after Dispose.
        /// </summary>
        public bool Connected
        {
            get
            {
                if (_gwController == null)
                {
                    return _gwControllerNull.Connected;
                }
                return (_gwController.Connected);
            }
        }
        public AbstractOnlineAddressBooks OnlineBooks
        {
            get
            {
                if (_gwController == null)
                {
                    return (_gwControllerNull.OnlineBooks);

                }
                return (_gwController.OnlineBooks);
            }

        }
        public IBaseAccountInfo AccountInfo
        {
            get
            {
                if (_gwController == null)
                {
                    return (_gwControllerNull.AccountInfo);
                }
                return (_gwController.AccountInfo);
            }
        }

        /// <summary>
        /// Forwarded only to a live controller; with none, the notification is dropped.
        /// </summary>
        public void OnlineBookSaveToStorageCompleted(object sender, OnlineBookInfoArgs args)
        {
            if (_gwController != null)
                _gwController.OnlineBookSaveToStorageCompleted(sender, args);
        }
        /// <summary>
        /// Does nothing before Initialize. The fallback takes no part in login or logout.
        /// </summary>
        public void Login()
        {
            if (_gwController != null)
            {
                _gwController.Login();
            }

        }

        public void Logout()
        {
            if (_gwController != null)
            {
                _gwController.Logout();
            }

        }

        /// <summary>
        /// Short-circuits to false when no controller exists, so false can mean either no
        /// controller or a failed update.
        /// </summary>
        public virtual bool UpdateOnlineAddressBook(string name)
        {
            return _gwController != null && _gwController.UpdateOnlineAddressBook(name);
        }

        public void UpdateOnlineAddressBooks()
        {
            if (_gwController != null)
            {
                _gwController.UpdateOnlineAddressBooks();
            }

        }

        /// <summary>
        /// Unlike the update methods, this falls back to the fallback controller. Any folder event
        /// that controller raises reaches subscribers through GetFoldersEventRespounce, which was
        /// wired in the constructor.
        /// </summary>
        public void GetFolderList()
        {
            if (_gwController != null)
            { _gwController.GetFolderList(); }
            else
            {
                _gwControllerNull.GetFolderList();

            }
        }

        /// <summary>
        /// gwMess is passed by reference to whichever controller handles the call, so that
        /// controller may replace the caller's object.
        /// </summary>
        public bool SendCallEvent(ref Mail gwMess, string containerId, Mail idMessage)
        {
            if (_gwController == null)
            {
                return _gwControllerNull.SendCallEvent(ref gwMess, containerId, idMessage);

            }
            return (_gwController.SendCallEvent(ref gwMess, containerId, idMessage));
        }

        public bool SendSMSEvent(Mail msg, string containerId)
        {
            if (_gwController == null)
            {
                return _gwControllerNull.SendSMSEvent(msg, containerId);

            }
            return (_gwController.SendSMSEvent(msg, containerId));
        }
        /// <summary>
        /// idMsg is assigned by whichever controller handles the call, since C# requires an out
        /// parameter to be set before either returns.
        /// </summary>
        public bool SendImEvent(Mail imMessage,string containerId,bool onlyModify,out string idMsg)
        {
            if (_gwController == null)
            {
                return (_gwControllerNull.SendImEvent(imMessage, containerId,onlyModify,out idMsg));
            }
            return _gwController.SendImEvent(imMessage, containerId,onlyModify,out idMsg);

        }
        public bool ModifyImEvent(Mail mail, string containerId)
        {
            if (_gwController == null)
            {
                return (_gwControllerNull.ModifyImEvent(mail, containerId ));
            }
            return (_gwController.ModifyImEvent(mail, containerId));

        }
        public bool StartGroupWisePing()
        {
            if (_gwController == null)
            {
                return (this._gwControllerNull.StartGroupWisePing());
            }
            return (this._gwController.StartGroupWisePing());
        }

        public bool SendEmail(string email, string subject, string text, string emailType)
        {
            if (_gwController == null)
            {
                return (_gwControllerNull.SendEmail(email, subject, text, emailType));
            }
            return (_gwController.SendEmail(email, subject, text, emailType));
        }

        /// <summary>
        /// The result arrives through GetAddressBookNameListCompletedEvent. Both controllers'
        /// completion events are relayed to it, so the same subscribers serve either path.
        /// </summary>
        public void GetAddressBookNameListAsync()
        {
            if (_gwController != null)
            {
                _gwController.GetAddressBookNameListAsync();

            }
            else
            {
                _gwControllerNull.GetAddressBookNameListAsync();

            }
        }

        public bool IsInitialized
        {
            get
            {
                if (_gwController != null)
                    return _gwController.IsInitialized;
                return _gwControllerNull.IsInitialized;
            }
        }

        /// <summary>
        /// Reading falls back when there is no controller, but writing is then ignored, so a value
        /// set before Initialize is not kept.
        /// </summary>
        public bool IsSetOffline
        {
            get
            {
                if (_gwController == null)
                    return _gwControllerNull.IsSetOffline;
                return _gwController.IsSetOffline;
            }
            set
            {
                if (_gwController != null)
                    _gwController.IsSetOffline = value;
            }
        }

        /// <summary>
        /// The Put… methods pass synchronization work to the live controller only; before
        /// Initialize or after Dispose the message is dropped. Their (sender, args) shape lets them
        /// be attached directly as event handlers.
        /// </summary>
        public void PutSmsToSynchronize(object sender, EnvelopeMessageSynchArgs<SynchronizeSmsMessage> args)
        {
            if (_gwController != null)
                _gwController.PutSmsToSynchronize(sender, args);
        }
        public void PutCallToSynchronize(object sender, EnvelopeMessageSynchArgs<SynchronizeCallMessage> args)
        {
            if (_gwController != null)
                _gwController.PutCallToSynchronize(sender, args);
        }

        public void PutTwitterMessageToGroupwise(object sender, SynchTwitterGroupWiseArgs args)
        {
            if (_gwController != null)
                _gwController.PutTwitterMessageToGroupwise(sender, args);
        }

        public void PutImToSynchronize(object sender, EnvelopeMessageSynchArgs<SynchronizeImMessage> args)
        {
            if (_gwController != null)
                _gwController.PutImToSynchronize(sender, args);
        }
        public void PutGChatToSynchronize(object sender, EnvelopeMessageSynchArgs<SynchronizeGChatMessage> args)
        {
            if (_gwController != null)
                _gwController.PutGChatToSynchronize(sender, args);
        }

        /// <summary>
        /// Maps a buddy status onto the connection. ONLINE logs in unless already connected,
        /// OFFLINE logs out only when connected, and any other status is ignored. It goes through
        /// Instance rather than this, which is the same object when this object came from Instance.
        /// </summary>
        public void setStatus(EnuBuddyStatus status)
        {
            switch (status)
            {
                case EnuBuddyStatus.ONLINE:
                    if (Instance.Connected)
                    {
                        return;
                    }
                    else
                    {
                        // The offline flag is cleared before logging in. Because the setter and
                        // Login both need a live controller, before Initialize neither has any
                        // effect.
                        IsSetOffline = false;
                        Instance.Login();
                    }
                    break;
                case EnuBuddyStatus.OFFLINE:
                    if (Instance.Connected)
                    {
                        // The flag is set before Logout, so the controller already holds it while
                        // logging out.
                        IsSetOffline = true;
                        Instance.Logout();
                    }
                    break;
            }
        }

        /// <summary>
        /// As with IsSetOffline, a value set without a live controller is ignored, while reading
        /// falls back.
        /// </summary>
        public IConfigFolders CallsFolder
        {
            get
            {
                if (_gwController != null)
                    return _gwController.CallsFolder;
                return _gwControllerNull.CallsFolder;
            }
            set
            {
                if (_gwController != null)
                {
                    _gwController.CallsFolder = value;
                }
            }
        }
        #endregion
        #region Event handlers
        /// <summary>
        /// Raises OnDispose first and only then detaches the relays, so OnDispose subscribers run
        /// while the relays are still attached.
        /// </summary>
        private void GWController_OnDispose(object sender, System.EventArgs e)
        {
            if (OnDispose != null)
            {
                OnDispose(sender, e);
            }
            RemoveEvents();

        }
        #endregion

        /// <summary>
        /// Unsubscribing with new delegate objects works because delegates compare equal when they
        /// share target and method. Returns early when the field is null, as it is once Dispose has
        /// finished.
        /// </summary>
        private void RemoveEvents()
        {
            if (_gwController == null)
            {
                return;
            }
            _gwController.ConnectChangedEvent -= new EventHandler<ElleLia.EventArguments.EmailConnectEventArgs>(this.GWController_ConnectChangedEvent);
            _gwController.OnlineABStatusChangedEvent -= new EventHandler<UpdatedABEventArgs>(this.GWController_OnlineABStatusChangedEvent);
            _gwController.AccountCheckCompleted -= new EventHandler<ElleLia.EventArguments.EmailConnectEventArgs>(this.GWController_GroupwiseCheckCompleted);
            _gwController.OnOnlineContactsSaveToStorage -= new EventHandler<OnlineBookInfoArgs>(this.GWController_OnOnlineContactsSaveToStorage);
            _gwController.GetAddressBookNameListCompletedEvent -= new EventHandler<GetAddressBookNameListEventArgs>(this.GWController_GetAddressBookNameListCompletedEvent);
            _gwController.ContactsLoadFromAddressBookEvent -= new EventHandler<ContactsLoadFromAddressBookArgs>(this.GWController_ContactsLoadFromAddressBookEvent);

            _gwController.OnDispose -= new EventHandler(this.GWController_OnDispose);
            _gwController.GetFoldersEvent -= new EventHandler<MailFolderArgs>(this.GetFoldersEventRespounce);
            _gwController.SMSMessageSyncEvent -= new EventHandler<ExternalSynchArgs>(this.GWController_SMSMessageSyncEvent);
            _gwController.AllSmsSynchCompleted -= new EventHandler(this.GWController_AllSmsSynchCompleted);
            _gwController.AllCallEventSynchCompleted -= new EventHandler(this.GWController_AllCallEventSynchCompleted);
            _gwController.MessageSyncEvent -= new EventHandler<ExternalSynchArgs>(this.GWController_MessageSyncEvent);
            _gwController.ImMessageSyncEvent -= new EventHandler<ExternalSynchArgs>(this.GWController_ImMessageSyncEvent);
            _gwController.AllImEventSynchCompleted -= new EventHandler(this.GWController_AllImEventSynchCompleted);
        }

        /// <summary>
        /// Disposes and clears only the live controller. The object itself, its public event
        /// subscribers and the fallback stay in place, members answer from the fallback again, and
        /// Initialize can build a new controller.
        /// </summary>
        public void Dispose()
        {
            if (_gwController != null)
            {
                _gwController.Dispose();
                // Cleared only after disposal, so any OnDispose raised during disposal still finds
                // the controller in RemoveEvents.
                _gwController = null;
            }

        }
        /// <summary>Whether this client only connects and keeps no history in GroupWise (the client sets up no
        /// synchronizer then). No part of this build holds such a mode, so it is never so.</summary>
        public bool IsConnect()
        {
            return false;
        }

        /// <summary>
        /// Remote storage counts as active exactly when Connected is true, so before Initialize it
        /// follows the fallback's state.
        /// </summary>
        public bool RemoteStorageIsActive()
        {
            return Connected;
        }
    }
}
