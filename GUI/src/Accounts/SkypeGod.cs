/*
 * Wraps the Skype provider taken from ProviderFactory and connects it to the rest of the GUI. Init
 * subscribes to the provider's events and then starts it; the handlers either re-raise events
 * through this class or push changes into the contact store, ChatController and MainViewModel.
 * When the provider core reports a successful start, the proxy, audio devices and chat command
 * factory are set up, and then the online status command runs. Presence changes go through
 * ChangePresence, which uses three state fields so that UI status and online/offline log lines
 * change only on transitions. Commands such as CloseChat, AddBuddy, CallTo and SetStatus do
 * nothing until Init has run and the provider reports Connected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Collections.Concurrent;

using CommunicationProviders;
using CommunicationProviders.EventsHandling;
using CommunicationProviders.Interfaces;
using CommunicationProviders.Providers.Skype;

using ElleLia;
using ElleLia.Abstract;
using ElleLia.Common;
using ElleLia.Enums;
using ElleLia.Providers;

using GarviDex.Common;

using DataStore;
using DataStore.Avatar;
using DataStore.Operations;
using DataStore.Presences;

using Locale;

using LibPurpleObject;

using GUI.ChatManagement;
using CommunicationProviders.Tools;
using GUI.Infrastructure;
using GUI.WPF.Chat;
using GUI.WPF.ViewModel;
using GUI.WPF.VisualLog;
using GUI.DeviceController;
using GUI.Accounts.StatusFactories;
using NLog;
using SalesForceAPI;

namespace GUI.Accounts
{
    public class SkypeGod
    {
        #region Members
        /// <summary>
        /// Null until Init runs; IsInited also requires its Status to be Connected before most
        /// calls reach it.
        /// </summary>
        private CommunicationProviders.Providers.Skype.SkypeProvider _skypeProvide;
        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();

        private readonly ChatCommandsFactory _chatCommandsFactory;
        private IStatusCommandFactory _skypeStatusCommands;

        private readonly AccountStatusCommandFactory _statusCommandFactory;
        private readonly ContactListMethods _storage = ContactListMethods.Instance;
        private enum LogState { Online, Offline }

        private static readonly IVisualLogger RVisualLogger = VisualLoggerFactory.GetLogger();
        /// <summary>
        /// Whether the first account was connected at the last presence update or connect event;
        /// the online message is logged only on a false-to-true change.
        /// </summary>
        private bool _lastSkypeStateWasConnected = false;
        /// <summary>
        /// The last online/offline message written to the visual log; SetStatusMessageOnline and
        /// SetStatusMessageOffline log only when this flips, so repeated calls add no duplicate
        /// lines.
        /// </summary>
        private LogState _previousSkypeLogState = LogState.Offline;
        /// <summary>
        /// The last status pushed to MainViewModel.SkypePresence; it starts at OFFLINE, so an
        /// initial OFFLINE update is not pushed again.
        /// </summary>
        private EnuBuddyStatus _previousSkypeBuddyStatus = EnuBuddyStatus.OFFLINE;
        #endregion

        #region Events

        /// <summary>
        /// Raised with this object as sender when the provider reports a buddy that is not
        /// authorized.
        /// </summary>
        public EventHandler<SkypeEventArgs> AutharizationRequest;
        public event EventHandler TryMakeCall;
        public event EventHandler<ChatCreatedEventsArgs> CreateChat = delegate { };
        public event CallEventDelegate CreateCall;
        public event HistoryEventDelegate OnHistoryCallBack;
        public event HistoryEventDelegate OnSecureChatHistoryCallBack;
        public event CallEventDelegate MissedCall;
        public event CallEventDelegate IncommingCall;
        public event EventHandlerContactOnline AccountConnected;

        public NameResolveDelegateByAddress NameResolve { get; set; }

        #endregion
        #region Constructor
        /// <summary>
        /// _statusCommandFactory must be assigned before InitCommands runs, because InitCommands
        /// reads SkypeStatusCommandFactory from it and would throw on null.
        /// </summary>
        public SkypeGod(ChatCommandsFactory chat, AccountStatusCommandFactory statusCommandFactory)
        {
            _statusCommandFactory = statusCommandFactory;
            InitCommands();
            _chatCommandsFactory = chat;
        }
        #endregion

        #region Public Methods

       
        public void CloseChat(string buddy)
        {
            if (IsInited)
            {
                _skypeProvide.CloseChat(buddy);
            }
        }

        /// <summary>
        /// Returns false without querying the provider when it is not initialised.
        /// </summary>
        public bool IsToMyself(string buddyId)
        {
            return IsInited && _skypeProvide.IsToMyself(buddyId);
        }

        #endregion

        #region Private Methods

        private void InitCommands()
        {
            _skypeStatusCommands = _statusCommandFactory.SkypeStatusCommandFactory;
        }

        #endregion

        /// <summary>
        /// All handlers are attached before _skypeProvide.Init(false), so events raised while the
        /// provider starts, such as CoreInitComplite, are already handled.
        /// </summary>
        internal void Init()
        {
            _skypeProvide = ProviderFactory.Skype;
            _skypeProvide.CoreInitComplite += ProviderCoreInited;
            _skypeProvide.BuddyChange += BuddyChange;
            _skypeProvide.NewChat += CreatedNewChat;
            _skypeProvide.CreatingCall += CreatingCall;
            _skypeProvide.AccountConnected += SkypeProviderAccountConnected;
            _skypeProvide.AddNotAuthorizedBuddy += SkypeProvide_AutharizationRequest;
            _skypeProvide.OnHistory += SkypeProvide_OnHistory;
            _skypeProvide.OnSecureChatHistory += SkypeProvide_OnSecureChatHistory;
            _skypeProvide.ChangedNetworkStatus += SkypeProvide_ChangedNetworkStatus;
            _skypeProvide.OnIncomingCall += SkypeProvide_OnIncomingCall;
            _skypeProvide.EventCallMissed += SkypeProvide_EventCallMissed;
            _skypeProvide.CallStatusChanged += CallStatusChanged;
            _skypeProvide.PresenceChanged += AccountPresenceChanged;
            _skypeProvide.ChangeDisplayName += OnChangeDisplayNameEventHandler;
            _skypeProvide.Init(false);
        }

      
        #region Private methods

        /// <summary>
        /// The display name is copied only when exactly one Skype buddy belongs to the matching
        /// contact, so contacts that merge several buddies keep their name; the store and any open
        /// chat are both updated.
        /// </summary>
        void OnChangeDisplayNameEventHandler(object sender, SkypeEventArgs e)
        {
            Contact contact = _storage.GetContactByBuddy(e.Buddy.Name, BuddyType.SKYPE, false);
            if (contact != null && contact.Buddies.Count == 1)
            {
                contact.Display_Name = e.Buddy.Alias;
                _storage.UpdateDisplayName(contact.Id, contact.Display_Name);
                ChatController.Instance.ChangeDisplayName(contact.Id, contact.Display_Name);
            }
        }

        /// <summary>
        /// Subscribers are notified first; the flag is then set so that the next ChangePresence
        /// does not log "online" again, and the online message appears only if Offline was the last
        /// one logged.
        /// </summary>
        private void SkypeProviderAccountConnected(string accountId)
        {
            if (AccountConnected != null)
                AccountConnected(accountId);
            _lastSkypeStateWasConnected = true;
            SetStatusMessageOnline();
        }


        #region SkypeProvider events

        /// <summary>
        /// A positive CoderError writes the provider's error text to the visual log. The reported
        /// status is used only while the first account is connected; otherwise OFFLINE is passed.
        /// With no accounts, presence is left unchanged.
        /// </summary>
        private void SkypeProvide_ChangedNetworkStatus(AbstractAccount account,
                                                       NetworkConnectionStateArgs args)
        {
            if (args.CoderError > 0)
                MainViewModel.Instance.VisualLogger.Log(string.Format("{0}", args.Error));

            var skypeAccount = _skypeProvide.GetListAccounts.FirstOrDefault();
            if (skypeAccount != null)
                ChangePresence(account,
                               skypeAccount.IsConnected ? account.Status : EnuBuddyStatus.OFFLINE);           
        }

        private void SkypeProvide_OnIncomingCall(object sender, IAbstractCall call)
        {
            if (IncommingCall != null)
                IncommingCall(sender, call);
        }

        private void CallStatusChanged(object sender, string status)
        {
            RVisualLogger.Log(status);
        }

        /// <summary>
        /// Marks the given buddies and the account's own entry offline; nothing happens when
        /// account is null.
        /// </summary>
        private void SetAllSkypeBuddiesOffline(IEnumerable<string> buddies, SkypeAccount account)
        {
            if (account != null)
                SendOfflinePresence(buddies, BuddyType.SKYPE,
                                    new AccountId(), account.AuthName);
        }

        private void SkypeProvide_EventCallMissed(object sender, IAbstractCall call)
        {
            if (MissedCall != null)
                MissedCall(sender, call);
        }

        private void SkypeProvide_OnSecureChatHistory(object sender, string message, DateTime time)
        {
            if (OnSecureChatHistoryCallBack != null)
                OnSecureChatHistoryCallBack(sender, message, time);
        }

        private void SkypeProvide_OnHistory(object sender, string message, DateTime time)
        {
            if (OnHistoryCallBack != null)
                OnHistoryCallBack(sender, message, time);
        }
        #endregion

        /// <summary>
        /// Runs the action on the UI thread through WindowsInvoker when the caller is on another
        /// thread, and runs it inline otherwise.
        /// </summary>
        private void InvokeInGui(Action invoke)
        {
            if (CheckInvoke())
                WindowsInvoker.Invoke(invoke);
            else
                invoke();
        }

        private bool CheckInvoke()
        {
            return WindowsInvoker.InvokeRequired();
        }

        /// <summary>
        /// Re-raised with this object as sender, not the provider.
        /// </summary>
        private void CreatingCall(object sender, IAbstractCall call)
        {
            if (CreateCall != null)
                CreateCall(this, call);
        }

        /// <summary>
        /// Every chat the provider creates is handed to the ChatController singleton.
        /// </summary>
        private void CreatedNewChat(BaseChat chat)
        {
            ChatController.Instance.AddChat(chat);
        }

        private void BuddyChange(AbstractAccount account, BuddyChangedArgs args)
        {
            // Assumes the provider always sends a SkypeBuddy; any other buddy type throws
            // InvalidCastException here.
            SkypeBuddyChanged((SkypeBuddy)args.Buddy, args.State);
        }

        private void SkypeBuddyChanged(SkypeBuddy buddy, BuddyState buddystatus)
        {
            //to ignore system buddies - like echo123
            if (string.IsNullOrEmpty(buddy.Name))
            {
                return;
            }

            AccountId acc = new AccountId();
            // Only a buddy the store does not yet contain (DontContain) is saved together with its
            // avatar; other states fall through to the presence update alone.
            switch (buddystatus)
            {
                case BuddyState.DontContain:
                    SaveSkypeBuddy(buddy);
                    // The AvatarManager is disposed as soon as the avatar is stored.
                    using (var buddyAvatar = new AvatarManager())
                        buddyAvatar.StoreBuddyAvatar(buddy.Name, BuddyType.SKYPE, buddy.Avatar);
                    break;
            }

            // Runs for every buddy with a non-empty name, after a new buddy has been saved, so its
            // contact already exists when the presence is written.
            _storage.UpdatePresence(buddy.Name, BuddyType.SKYPE, BuddyTypeConverter.ToInt64FromEnuBuddyStatus(buddy.Presence), acc, false);
        }

        private void SaveSkypeBuddy(SkypeBuddy buddy)
        {
            ContactImportInformation info = new ContactImportInformation(buddy.ContactInfo, null);
            // The presence map serves as the check for whether the buddy is already known, so a
            // buddy reported twice as DontContain is not added twice.
            if (!HasPresenceFor(buddy.Name, BuddyType.SKYPE))
                _storage.AddContact(info,
                                    buddy.Name, BuddyType.SKYPE, "skype");
        }

        private bool HasPresenceFor(string name, BuddyType type)
        {
            return _storage.PresenceMap.IsBuddyInMap(name, type);
        }

        /// <summary>
        /// First sets every listed buddy to OFFLINE in the presence map, then writes an OFFLINE
        /// presence for the account's own name under the same type and AccountId.
        /// </summary>
        public void SendOfflinePresence(IEnumerable<string> buddies, BuddyType type,
                                        AccountId accountId, string accountName)
        {
            _storage.PresenceMap.UpdateBuddiesPresences(buddies, (long)type, (int)EnuBuddyStatus.OFFLINE, accountId);
            PresenceState presence = new PresenceState(accountName, (long)type, (long)EnuBuddyStatus.OFFLINE, accountId);
            _storage.UpdatePresence(presence, string.Empty, string.Empty, false, false);
        }

        private void AccountPresenceChanged(AbstractAccount account, EnuBuddyStatus currentPresence)
        {
            ChangePresence(account, currentPresence);
        }

        /// <summary>
        /// Only the first provider account is checked. Example: with OFFLINE last pushed and the
        /// account connected, a new non-OFFLINE status is pushed to the UI, stored as previous, and
        /// "online" is logged if the flag was false. Later, on disconnect, the status is forced to
        /// OFFLINE, "offline" is logged and OFFLINE is pushed. The store is updated on every call,
        /// even when no account exists.
        /// </summary>
        public void ChangePresence(AbstractAccount account, EnuBuddyStatus currentPresence)
        {
            var skypeAccount = _skypeProvide.GetListAccounts.FirstOrDefault();

            if (skypeAccount != null)
            {
                if (skypeAccount.IsConnected == false)
                {
                    currentPresence = EnuBuddyStatus.OFFLINE;
                    SetStatusMessageOffline();
                }

                if (_previousSkypeBuddyStatus != currentPresence)
                {
                    MainViewModel.Instance.SkypePresence.SetStatus(currentPresence);
                    _previousSkypeBuddyStatus = currentPresence;
                }

                if (_lastSkypeStateWasConnected == false && skypeAccount.IsConnected)
                {
                    SetStatusMessageOnline();
                }
                _lastSkypeStateWasConnected = skypeAccount.IsConnected;
            }
            
            // Uses the AuthName and CanNotify of the account passed in, with the status that may
            // have been forced above.
            _storage.UpdatePresence(account.AuthName, BuddyType.SKYPE,
                                    BuddyTypeConverter.ToInt64FromEnuBuddyStatus(currentPresence),
                                    new AccountId(), account.CanNotify);
        }

        /// <summary>
        /// Pairs with SetStatusMessageOnline through _previousSkypeLogState, so the two messages
        /// alternate and never repeat in a row.
        /// </summary>
        private void SetStatusMessageOffline()
        {
            if (_previousSkypeLogState == LogState.Online)
            {
                _previousSkypeLogState = LogState.Offline;
                MainViewModel.Instance.VisualLogger.Log(
                      string.Format("{0}",Localization.GetString("MainPageAccountOffline")));
            }
            
        }

        private void SetStatusMessageOnline()
        {
            if (_previousSkypeLogState == LogState.Offline)
            {
                _previousSkypeLogState = LogState.Online;
                MainViewModel.Instance.VisualLogger.Log(
                      string.Format("{0}",Localization.GetString("MainPageAccountOnline")));
            }
        }

        private void SkypeProvide_AutharizationRequest(object sender, SkypeEventArgs e)
        {
            if (AutharizationRequest != null)
            {
                AutharizationRequest(this, e);
            }
        }

        /// <summary>
        /// Only the SkypeBoth protocol is handled; any other protocol type throws
        /// NotImplementedException from this event handler. The chat command factory receives the
        /// provider before the accounts connect, so chat commands can reach it once Skype is
        /// online.
        /// </summary>
        private void ProviderCoreInited(AbstractProvider provider, InitializationState state)
        {
            if (state == InitializationState.Successful)
            {
                switch (provider.ProtocolType)
                {

                    case EnuProtocols.SkypeBoth:
                        // Takes effect only if IsInited is already true, meaning the provider
                        // reports Connected at this point.
                        UpdateProxy();
                        AudioDeviceProxy.Instance.InitProtocol(EnuProtocols.SkypeBoth);
                        _chatCommandsFactory.SkypeProvider = _skypeProvide;
                        SkypeConnectAccounts();
                        break;
                     
                    default:
                        throw new NotImplementedException(string.Format("Firthis provider {0} is not need!!!", provider.ProtocolType));
                }
            }
            else
            {
                RLogger.Log(LogLevel.Error, String.Format("{0} : provider is not inited.",
                                                          provider.ProtocolType));
            }
        }

        /// <summary>
        /// Reads the proxy from the application profile; only an HTTP proxy type passes enable =
        /// true, and other types still pass their host, port and credentials with enable = false.
        /// </summary>
        public void UpdateProxy()
        {
            if (IsInited)
            {
                var proxy = ApplicationProxy.CreateProxyFromProfile(GwtalkProfile.Instance.Proxy);

                SetProxy(proxy.Type == PurpleProxyType.PURPLE_PROXY_HTTP,
                         proxy.Port, proxy.Host,
                         proxy.UserName, proxy.Password);
            }
        }

        private void SkypeConnectAccounts()
        {
            if (IsInited)
            {
                // Going online goes through the status command factory rather than the provider
                // directly.
                _skypeStatusCommands.OnlineCommand.Execute();
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// The command comes from the status command factory for the requested status; nothing runs
        /// when not initialised.
        /// </summary>
        public void SetStatus(EnuBuddyStatus imStatus)
        {
            if (IsInited)
            {
                _skypeStatusCommands.GetChangePresenceCommand(imStatus).Execute();
            }
        }

        public void Reconnect()
        {
            if (IsInited)
            {
                _skypeStatusCommands.ReconnectCommand.Execute();
            }
        }

        public void SetMute(AudioDeviceType audioDeviceType, bool state)
        {
            if (IsInited)
            {
                _skypeProvide.SetMute(audioDeviceType, state);
            }
        }

        public void AddBuddy(string buddyId)
        {
            if (IsInited)
            {
                _skypeProvide.AddBuddy(buddyId);
            }
        }

        public void CallTo(RemoteContact remoteContact)
        {
            if (IsInited)
            {
                _skypeProvide.CallTo(remoteContact);
            }
        }

        #endregion

        #region Public Properties
        /// <summary>
        /// True only when Init has assigned the provider and the provider's Status is Connected.
        /// </summary>
        public bool IsInited
        {
            get { return _skypeProvide != null && 
                _skypeProvide.Status == EnuProviderStatus.Connected; }
        }
        /// <summary>
        /// Reports 0 rather than querying the provider when it is not initialised.
        /// </summary>
        public int ChatsCount
        {
            get
            {
                if (!IsInited)
                    return 0;
                 return _skypeProvide.ChatsCount;
            }
        }
        #endregion

        /// <summary>
        /// Any exception while reading the account is logged, and the default is returned; with no
        /// accounts or no provider, the result is OFFLINE.
        /// </summary>
        public EnuBuddyStatus GetAccountStatus()
        {
            EnuBuddyStatus status = EnuBuddyStatus.OFFLINE; // there is default value, we should not return enu that is not presented in skype
            try
            {
                if (IsInited)
                {
                    var account = _skypeProvide.GetListAccounts.FirstOrDefault();
                    status = account == null ? EnuBuddyStatus.OFFLINE : account.Status;
                }
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
            }
            return status;
        }

        /// <summary>
        /// Reports false when the provider is not initialised, has no accounts, or throws;
        /// exceptions are logged, not rethrown.
        /// </summary>
        public bool AccountIsConnected()
        {
            bool isConnected = false;
            try
            {
                if (IsInited)
                {
                    var account = _skypeProvide.GetListAccounts.FirstOrDefault();
                    if (account != null)
                        isConnected = account.IsConnected;
                }
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
            }
            return isConnected;
        }


        /// <summary>
        /// Checks only for null, so a provider that is not Connected is still shut down.
        /// </summary>
        public void Shutdown()
        {
            if (_skypeProvide != null)
                _skypeProvide.Shutdown();
        }

        /// <summary>
        /// Returns the first call in the provider's CallList whose state is Connected, or null when
        /// there is none or the provider is not initialised.
        /// </summary>
        public IAbstractCall GetActiveCalls()
        {
            if (IsInited)
            {
                return _skypeProvide.CallList.Select(c => c.Value)
                   .Where(c => c.State == EnuCallStates.Connected).FirstOrDefault();
            }
           
            return null;
        }

        /// <summary>
        /// Forwards the settings to the provider only while it reports Connected.
        /// </summary>
        private void SetProxy(bool enable, int port, string domain, string userName, string pasword)
        {
            if (!IsInited)
                return;

            if (_skypeProvide != null && _skypeProvide.Status == EnuProviderStatus.Connected)
            {
                _skypeProvide.SetProxy(enable, port, domain,
                    userName,
                    pasword);
            }
        }
    }
}
