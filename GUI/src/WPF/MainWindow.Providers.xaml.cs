/*
 * Connects the window to its communication providers (SIP through SipGod, GroupWise, Exchange,
 * Skype, Twitter and Facebook) and turns their events into presence updates, messages, calls and
 * history records. Each Init method attaches handlers to a provider and then runs that provider's
 * online command; the history callback of every provider goes into OnHistoryCallback.
 * OnHistoryCallback splits calls from chats and writes them through _storage.HistoryMap. Work that
 * touches the UI is moved to the GUI thread, either through Dispatcher.Invoke or through the
 * WindowsInvoker.InvokeRequired/Invoke pair. TryMakeCall and SendSmsFromGw both read the shared
 * PhoneNumber, ContactId and IsSendSms state to choose between placing a call and sending an SMS.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Media;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Interop;
using System.Windows.Media.Effects;
using System.Windows.Threading;
using ContactListControls.Actions;
using GUI.Accounts;
using GUI.Calls;
using GUI.Enums;
using GUI.ChatManagement;
using GUI.Controls;
using GUI.Controls.Chat;
using GUI.Infrastructure;
using GUI.OnlineBookUpdater;
using GUI.Synchronization;
using GUI.WPF.CallHistory.View;
using GUI.WPF.Chat;
using GUI.WPF.CommunicationCheck.ViewModel;
using GUI.WPF.CommunicationCheck.View;
using GUI.WPF.Controls.MainMenu;
using GUI.WPF.SocialMedia;
using GUI.WPF.SkypeAuth.ViewModel;
using GUI.WPF.SkypeAuth.View;
using GUI.WPF.StaticTools;
using GUI.WPF.ViewModel;
using PelnoTro.SocialMedia.Twitter;
using LibPurpleObject;
using NLog;
using ElleLia.Common;
using Locale;
using Localization = Locale.Localization;
using ElleLia;
using ElleLia.Enums;
using ElleLia.Providers;
using CommunicationProviders;
using CommunicationProviders.EventsHandling;
using CommunicationProviders.Providers.CounterPath;
using CommunicationProviders.Providers.Facebook;
using CommunicationProviders.Providers.LibPurple;
using CommunicationProviders.Providers.Lync;
using CommunicationProviders.Providers.Skype;
using DataStore;
using DataStore.Operations;
using Hardcodet.Wpf.TaskbarNotification;
using ElleLia.SocialMedia.Twitter;
using SkyLock;
using CommunicationProviders.Interfaces;
using DataStore.Operations.NameResolving;
using NLog;

namespace GUI.WPF
{
    /// <summary>
    /// Логика взаимодействия для MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        #region CountPath

        /// <summary>
        /// Builds the SIP provider on the application dispatcher and attaches the call, error,
        /// history and connection handlers before Init(), so any event raised while connecting
        /// already has a handler. An exception here is logged and swallowed. If the constructor
        /// throws, _sipGod stays null, which is why the history and recording code checks it before
        /// use.
        /// </summary>
        private void InitCountPath()
        {
            try
            {
                _sipGod = new SipGod(System.Windows.Application.Current.Dispatcher, AccountStatusCommandFactory.Instance);
                _sipGod.TryMakeCall += Sip_TryMakeCall;
                _sipGod.AccountError += Sip_AccountError;
                _sipGod.OnHistory += new HistoryEventDelegate(OnHistoryCallback);

                _sipGod.AccounttConnected += UIContactList.EventAccountConnected;
                _sipGod.Init();
                // Runs only when Init() returned without throwing; after any failure the factory
                // value is left as it was.
                ProviderFactory.CounterPathBackgroundStart = null;
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
            }
        }
        #endregion

        #region GroupWise

        /// <summary>
        /// Unlike the SIP and Skype setup, this has no try/catch, so a failure propagates to the
        /// caller. Init() runs before the handlers are attached, so events raised inside Init() do
        /// not reach them. The online command and the online-book updater are added last.
        /// </summary>
        private void InitGroupWiseProvider()
        {
            MainViewModel.Instance.GroupWiseGod.Init();
            MainViewModel.Instance.GroupWiseGod.AddressBookStatusChanged += new EventHandler<MailStatusEventArgs>(OnGroupWiseOnlineBookStatusChanged);
            MainViewModel.Instance.GroupWiseGod.StatusChanged += new EventHandler<EventArgs<string>>(OnGroupWiseStatusChanged);
            AccountStatusCommandFactory.Instance.GroupWiseCommandFactory.OnlineCommand.Execute();
            OnlineBookWorker.AddOnlineBookUpdater(new GroupWiseOnlineBookUpdater());
        }

        #endregion

        #region Microsoft Exchange

        private void InitMsExchangeProvider()
        {
            MainViewModel.Instance.MsExchangeGod.Init();
            MainViewModel.Instance.MsExchangeGod.StatusChanged += new EventHandler<EventArgs<string>>(OnMsExchangeStatusChanged);
            // The Exchange address-book status is routed to the same handler the GroupWise
            // provider uses.
            MainViewModel.Instance.MsExchangeGod.AddressBookStatusChanged += new EventHandler<MailStatusEventArgs>(OnGroupWiseOnlineBookStatusChanged);
            AccountStatusCommandFactory.Instance.MsExchangeCommandFactory.OnlineCommand.Execute();
            OnlineBookWorker.AddOnlineBookUpdater(new ExchangeOnlineBookUpdater());
        }

        #endregion

        #region Skype

        /// <summary>
        /// Returns at once when the licence requires a Skype update, which leaves _skypeGod and
        /// _modelView unassigned. Otherwise the name resolver and all handlers are set before
        /// Init(), and the authorization model is built from ProviderFactory.Skype only once Init()
        /// has succeeded.
        /// </summary>
        private void InitSkypeProvider()
        {
            if (LicenseManager.NeedUpdateSkype)
                return;
            try
            {
                _skypeGod = new SkypeGod(_chatCommandsFactory, AccountStatusCommandFactory.Instance);
                // Skype IDs are resolved through ResolveSkypeId, which asks the storage resolver
                // for a chat contact under the "skype" type.
                _skypeGod.NameResolve = new NameResolveDelegateByAddress(ResolveSkypeId);
                _skypeGod.TryMakeCall += Skype_TryMakeCall;
                _skypeGod.AutharizationRequest += SkypeProvide_AutharizationRequest;
                _skypeGod.OnHistoryCallBack += OnHistoryCallback;
                _skypeGod.OnSecureChatHistoryCallBack += OnSecureChatHistoryCallback;
                _skypeGod.AccountConnected += UIContactList.EventAccountConnected;
                _skypeGod.Init();
                _modelView = new SkypeAuthCollectionModel(ProviderFactory.Skype);
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
            }
        }

        #endregion

        /// <summary>
        /// Twitter is set up before Facebook with no exception handling, so if InitTwitter throws,
        /// Facebook is never initialized.
        /// </summary>
        private void InitSocialAccounts()
        {
            InitTwitter();
            InitFacebook();
        }

        /// <summary>
        /// Dispatcher.Invoke runs the dialog on the GUI thread and blocks the calling thread until
        /// the dialog closes. The closure writes the pin back to the outer variable. The result is
        /// an empty string unless the window reports Success, so callers can treat an empty value
        /// as a cancelled authorization.
        /// </summary>
        private string GetGoogleAuthPinCode(Uri authUri)
        {
            var pin = string.Empty;
            Dispatcher.Invoke(() =>
                    {
                        var authWindow = new Settings.View.GoogleAuthorizeWindow { AuthUri = authUri };
                        authWindow.ShowDialog();
                        if (authWindow.Success)
                        {
                            pin = authWindow.PinCode;
                        }
                    });
            return pin;
        }

        #region Twitter

        /// <summary>
        /// Hooks the shared Twitter manager's connection, new-chat, history and error events, and
        /// hands the manager to the chat command factory before the online command starts the
        /// connection.
        /// </summary>
        private void InitTwitter()
        {

            TwitterManager.Instance.OnConnectionStatusChanged += TwitterManagerOnConnectionStatusChanged;
            TwitterManager.Instance.ChatManager.CreateNewChat += CreatedNewChat;
            TwitterManager.Instance.ChatManager.OnHistory += OnHistoryCallback;
            _chatCommandsFactory.TwitterManager = TwitterManager.Instance;
            TwitterManager.Instance.OnStatusError += Instance_OnStatusError;
            AccountStatusCommandFactory.Instance.TwitterStatusCommandFactory.OnlineCommand.Execute();
        }

        /// <summary>
        /// Hooks the singleton Facebook provider's status and history events, then brings it online
        /// through its status command.
        /// </summary>
        private void InitFacebook()
        {
            FacebookProvider facebookProvider = FacebookProvider.GetInstance;
            facebookProvider.FbConnectionStatusChanged += FacebookPyOnConnectionStatusChanged;
            facebookProvider.OnHistory += OnHistoryCallback;
            AccountStatusCommandFactory.Instance.FacebookStatusCommandFactory.OnlineCommand.Execute();
        }

        /// <summary>
        /// Presence follows e.ConnectionStatus. The "unavailable" text is used only when the sender
        /// is a FacebookAccount and an error string is present. In every other case the
        /// online/offline text is built, with account?.Username giving an empty name for any other
        /// sender. Example: status false with no error gives "Facebook account: bob is offline",
        /// and the log line appends "." plus the empty error.
        /// </summary>
        private void FacebookPyOnConnectionStatusChanged(object sender, FbStatusConnectionChangedArgs e)
        {
            FacebookAccount account = sender as FacebookAccount;
            EnuBuddyStatus status = e.ConnectionStatus ? EnuBuddyStatus.ONLINE : EnuBuddyStatus.OFFLINE;
            MainViewModel.Instance.FacebookPresence.SetStatus(status);
            string message = string.Empty;
            if (account != null && !string.IsNullOrEmpty(e.ErrorConnection))
            {
                message = $"Facebook account: {account.Username} is unavailable now";
            }
            else
            {
                message = $"Facebook account: {account?.Username} is {(e.ConnectionStatus ? "online" : "offline")}";
            }
            MainViewModel.Instance.VisualLogger.Log(message);
            RLogger.Log(LogLevel.Info, string.Format("{0}.{1}", message, e.ErrorConnection));
        }

        /// <summary>
        /// Logs the Twitter exception to the file log and shows its message in the visual log,
        /// running on the GUI thread when the event arrives from another thread.
        /// </summary>
        private void Instance_OnStatusError(object sender, PelnoTro.SocialMedia.Twitter.Args.TwitterQueryExceptionArgs e)
        {
            Action action = () =>
                {
                    RLogger.Log(LogLevel.Error, e.Exception);
                    MainViewModel.Instance.VisualLogger.Log(e.Exception.Message);
                };
            if (WindowsInvoker.InvokeRequired())
            {
                WindowsInvoker.Invoke(action);
            }
            else
            {
                action.Invoke();
            }
        }

        /// <summary>
        /// Presence is taken from TwitterManager.Instance.Connected rather than from the event
        /// arguments. The event only supplies the text that is logged.
        /// </summary>
        private void TwitterManagerOnConnectionStatusChanged(object sender, TwitterStatusEventArgs e)
        {
            EnuBuddyStatus status = TwitterManager.Instance.Connected ? EnuBuddyStatus.ONLINE : EnuBuddyStatus.OFFLINE;
            MainViewModel.Instance.TwitterPresence.SetStatus(status);
            MainViewModel.Instance.VisualLogger.Log(e.StatusMessage);
            RLogger.Log(LogLevel.Info, e.StatusMessage);
        }

        /// <summary>
        /// Every chat created by the Twitter chat manager is registered with the shared
        /// ChatController.
        /// </summary>
        private void CreatedNewChat(BaseChat chat)
        {
            ChatController.Instance.AddChat(chat);
        }

        #endregion

        /// <summary>
        /// Returns true when the caller is already on the dispatcher's thread, which is the
        /// opposite sense of WindowsInvoker.InvokeRequired.
        /// </summary>
        private bool CheckInvoke()
        {
            return (Dispatcher.Thread.ManagedThreadId == Thread.CurrentThread.ManagedThreadId);
        }

        /// <summary>
        /// Only an OK answer maps to ResponseType.Ok. Cancel, closing the box or any other result
        /// gives ResponseType.Cancel.
        /// </summary>
        private ResponseType RequsetShowMessage(string tittle, string message)
        {
            ResponseType result = ResponseType.Cancel;
            MessageBoxResult mReslt = ShowMessageInGuiContext(message, tittle, MessageBoxButton.OKCancel, MessageBoxImage.Question);
            if (mReslt == MessageBoxResult.OK)
            {
                result = ResponseType.Ok;
            }
            return result;
        }

        /// <summary>
        /// Off the GUI thread, the method calls itself again through WindowsInvoker. That inner
        /// call takes the GUI-thread branch, and the closure stores its result in messageBoxResult.
        /// The value returned is whatever the closure has written when Invoke returns, otherwise
        /// the initial No.
        /// </summary>
        public MessageBoxResult ShowMessageInGuiContext(string msg, string title, MessageBoxButton buttons, MessageBoxImage icon)
        {
            Action action = null;
            MessageBoxResult messageBoxResult = MessageBoxResult.No;

            if (WindowsInvoker.InvokeRequired())
            {
                RLogger.Log(LogLevel.Debug, "ShowMessageInGuiContext() from invoke thread: " + msg);
                if (action == null)
                    action = () => messageBoxResult = ShowMessageInGuiContext(msg, title, buttons, icon);
                WindowsInvoker.Invoke(action);
            }
            else
            {
                RLogger.Log(LogLevel.Debug, "ShowMessageInGuiContext() from gui thread: " + msg);
                messageBoxResult = StandartMessageBox.ShowMessage(msg, title, buttons, icon);
            }

            return messageBoxResult;
        }

        /// <summary>
        /// Hides the window when it was asked to start hidden, when the profile says to minimize on
        /// start, or when both the StartSKwithGW and StartMinGW flags are set. Example:
        /// MinimizeOnStart false, StartSKwithGW true and StartMinGW true still hides it.
        /// </summary>
        public void MinimizeOnStart()
        {
            if (StartHidden || GwtalkProfile.Instance.Profile.App.MinimizeOnStart || (GwtalkProfile.Instance.Profile.App.StartSKwithGW && GwtalkProfile.Instance.Profile.App.StartMinGW))
            {
                WindowState = WindowState.Minimized;
                Hide();
            }
        }
        #region Commmunication

        /// <summary>
        /// Contact-list SIP call requests are dialled through the SIP call command as VoIPType.Sip.
        /// </summary>
        private void MakeSIPCall(object sender, EventRequestOfCommunicationArgs e)
        {
            CallsCommandFactory.Instance.SipCallCommadFactory.Call.Execute(e.DisplayName, e.Address, e.ContactId, VoIPType.Sip);
        }

        /// <summary>
        /// The event overload passes the requester's name, address and contact id straight to the
        /// SMS form.
        /// </summary>
        private void SendSMS(object sender, EventRequestOfCommunicationArgs e)
        {
            AddSmsToForm(e.DisplayName, e.Address, e.ContactId);
        }

        /// <summary>
        /// Asks the user to register when there is no GWTalk account, or when the account has no
        /// user ID and server SMS sending is off. Example: account present, UserID empty and
        /// SendSMSWithSKySMSServer true, so the empty SMS form opens with contact id -1.
        /// </summary>
        private void SendSMS()
        {
            if (GwtalkProfile.Instance.Profile.GWTalkAcc == null || (string.IsNullOrEmpty(GwtalkProfile.Instance.Profile.GWTalkAcc.UserID) && !GwtalkProfile.Instance.Profile.App.SendSMSWithSKySMSServer))
            {
                StandartMessageBox.ShowPleaseRegisterMessage();
            }
            else
                AddSmsToForm(string.Empty, string.Empty, -1L);
        }

        /// <summary>
        /// Requests for SIP buddies are ignored here. A Skype call to the user's own address is
        /// refused with an error box instead of being dialled.
        /// </summary>
        private void MakeSkypeCall(object sender, EventRequestOfCommunicationArgs e)
        {
            if (e.BuddyType == BuddyType.SIP)
                return;


            if (!_skypeGod.IsToMyself(e.Address))
            {
                CallsCommandFactory.Instance.SkypeCallCommandFactory.Call.Execute(e.DisplayName, e.Address, e.ContactId, VoIPType.Skype);
            }
            else
            {
                StandartMessageBox.ShowUnableToActionWithUser(Localization.GetString("Error"));
            }
        }

        /// <summary>
        /// Without the RSipObject licence feature the request is dropped silently; with it, the
        /// number is dialled through SIP as VoIPType.PhoneNumber.
        /// </summary>
        private void MakePhoneCall(object sender, EventRequestOfCommunicationArgs e)
        {
            if (LicenseManager.IsAllowed(AllowedFeature.RSipObject))
                CallsCommandFactory.Instance.SipCallCommadFactory.Call.Execute(e.DisplayName, e.Address, e.ContactId, VoIPType.PhoneNumber);
        }

        private void ChatFormVisibleChanged(object sender, EventArgs e)
        {
            int count = 0;
            count += _skypeGod.ChatsCount;
            count += _libPurpleGod.GetActiveChat();
            count += TwitterManager.Instance.ChatManager.ChatsCount;
        }

        #endregion

        private void SkypeProvide_AutharizationRequest(object sender, SkypeEventArgs e)
        {
            ShowAuthorizationForm(e.Buddy);
        }

        /// <summary>
        /// Shows an Apply/Cancel question in the buddy's chat asking whether to accept the contact
        /// request, on the GUI thread.
        /// </summary>
        private void ShowAuthorizationForm(SkypeBuddy skypeBuddy)
        {
            Action action = () => ChatController.Instance.ShowInformChat(skypeBuddy, Locale.Localization.GetString("WantToAddUserYouInContacts"), ButtonAction.ApplyCancel, StyleInfo.Question);

            if (WindowsInvoker.InvokeRequired())
            {
                WindowsInvoker.Invoke(action);
            }
            else
            {
                action.Invoke();
            }
        }

        /// <summary>
        /// Skype and SIP both use the same TryMakeCall path, which reads the shared PhoneNumber and
        /// ContactId state.
        /// </summary>
        private void Skype_TryMakeCall(object sender, EventArgs e)
        {
            TryMakeCall();
        }

        private ContactResolve ResolveSkypeId(string skypeId)
        {
            ContactResolve result = _storage.BuddyResolver.ResolveContactForChat(skypeId, "skype", -1);
            return result;
        }

        /// <summary>
        /// Contacts matching the number are looked up first. History is written when the user id is
        /// unknown (0 or less) or when storage says that contact's history is kept; otherwise
        /// nothing is saved and -1 is returned. The call type is stored in upper case.
        /// </summary>
        private long AddCallToHistory(IAbstractCall call, string type, string phoneNumber, long userId, string callType, DateTime beginTime, int duration)
        {
            Action addTask = null;
            List<ResolvedContactInfo> contacts = _storage.ContactResolver.ResolvedContactInfoByPhoneNumber(phoneNumber, "").ToList();
            bool needSaveHistory = userId <= 0 || _storage.IsNeedToSaveHistory(userId);
            long cHistoryId = -1;
            if (needSaveHistory)
            {
                cHistoryId = _storage.HistoryMap.AddCall(GwtalkProfile.Instance.Profile.FullName, type, phoneNumber, userId, beginTime, duration, callType.ToUpper());
                // When the remote party needs a phone choice and more than one contact matches,
                // the contact selector runs synchronously on the GUI thread and the method returns
                // without running call synchronization. Example: userId 0 with two matching
                // contacts goes to the selector; a single match falls through to
                // RunCallSynchronization.
                if (call.RemoteParty.NeedPhoneSelect && contacts.Count > 1)
                {
                    addTask = () => _historyContactSelector.UpdateContactInHistory(call, phoneNumber, beginTime, contacts, cHistoryId, null, GUI.Enums.HistoryItemType.Call);

                    Action action = addTask;
                    Dispatcher.Invoke(action);
                    return cHistoryId;
                }
                RunCallSynchronization();
            }


            return cHistoryId;
        }

        private void InitChangeLanguageAbility()
        {
            Localization.LanguageChanged += LanguageChanged;
        }

        /// <summary>
        /// Refreshes all visible texts after a language switch. The communication-check view model
        /// is updated only while its window exists, and the call view model only when it is set.
        /// </summary>
        private void LanguageChanged(object sender, EventArgs e)
        {
            UIContactList.RefreshText();
            MainViewModel.Instance.UpdateText();
            foreach (KomnicatorMenuItem item in MainViewModel.Instance.MenuItems)
            {
                item.UpdateText();
            }
            if (_communicationCheckWindow != null)
            {
                _communicationCheckViewModel.UpdateText();
            }
            if (MainViewModel.Instance.CallViewModel != null)
            {
                MainViewModel.Instance.CallViewModel.UpdateText();
            }
            _timeLine.UpdateText();
        }

        /// <summary>
        /// Stops recording only when SIP is recording and the line being recorded is this call's
        /// line; a recording on another line keeps going. Any error text from StopRecord is shown
        /// as a warning.
        /// </summary>
        private void StopRecordForPhoneEvent(IAbstractCall call)
        {
            if (_sipGod == null) return;
            if (_sipGod.IsRecordingNow() && CounterPathProvider.NumberRecordLineNow == call.LineNum)
            {
                string recordsError;
                _sipGod.StopRecord(call.LineNum, out recordsError);
                ShowMessageIfReccordError(recordsError);
            }
        }

        /// <summary>
        /// A null or empty error string shows nothing.
        /// </summary>
        private void ShowMessageIfReccordError(string recordsError)
        {
            if (!string.IsNullOrEmpty(recordsError))
                ShowMessageInGuiContext(recordsError, Localization.GetString("WARNING"), MessageBoxButton.OK, MessageBoxImage.Warning);
        }

        #region History
        /// <summary>
        /// The direction comes from the "[IN]" prefix; any other prefix counts as Outgoing. The
        /// stored text starts after the first ']', so "[IN]hi" is stored as "hi". A message without
        /// ']' is kept whole, because IndexOf returns -1 and Substring(0) keeps everything. It is
        /// saved only when the chat has SaveSecureChat set, and unlike ordinary chats there is no
        /// per-contact history check.
        /// </summary>
        private void OnSecureChatHistoryCallback(object sender, string message, DateTime eventTime)
        {
            IAbstractChat chat = sender as IAbstractChat;
            BuddyType type = GetBuddyTypeFromIAbstractChat(chat);
            string messageType = message.StartsWith("[IN]") ? EnuCallTypes.Incoming.ToString() : EnuCallTypes.Outgoing.ToString();
            if (chat.SaveSecureChat)
            {
                AddSecureChatImToHistory(type, chat.RemoteAddress, chat.ContactId, messageType, eventTime, message.Substring(message.IndexOf(']') + 1));
            }
        }

        /// <summary>
        /// Nothing is recorded when the profile's ShowHistory option is off. Calls and chats share
        /// this callback and are told apart by the sender's type; any other sender is ignored.
        /// </summary>
        private void OnHistoryCallback(object sender, string message, DateTime eventTime)
        {
            if (GwtalkProfile.Instance.Profile.App.ShowHistory)
            {
                if (sender is IAbstractCall)
                {
                    IAbstractCall call = sender as IAbstractCall;
                    // Relies on enum order: protocols numbered above CounterPathBoth are stored as
                    // Skype calls and the rest as SIP.
                    string type = call.Protocol > EnuProtocols.CounterPathBoth ? BuddyType.SKYPE.ToString() : BuddyType.SIP.ToString();
                    DateTime beginTime = eventTime;

                    int duration = call.Duration;
                    // The address from the SIP provider is preferred, and the call's own remote
                    // address is used when SIP is missing or returns nothing.
                    string remoteAddres = _sipGod != null ? _sipGod.GetRemoteAddressForHistory(call) : null;
                    if (string.IsNullOrEmpty(remoteAddres))
                    {
                        remoteAddres = call.RemoteParty.RemoteAddress;
                    }
                    long historyCallId = call.HistoryId;
                    // A HistoryId of -1 means this call has no history row yet. A row is created,
                    // the notes window may be offered, and SIP is told the call has started under
                    // that id.
                    if (historyCallId == -1)
                    {
                        historyCallId = AddCallToHistory(call, type, remoteAddres, call.RemoteParty.Id, call.CallType.ToString(), beginTime, duration);
                        // Notes are offered only for calls that were neither missed nor failed.
                        // The prompt shows the resolved contact name, or the raw address when no
                        // name is found.
                        if (GwtalkProfile.Instance.Profile.App.ShowNotesWindowOnCallStart && (call.CallType != EnuCallTypes.Missed) && (call.State != EnuCallStates.Error))
                            {
                                var remoteName = _storage.ContactResolver.ResolveNameByPhoneNumber(remoteAddres);
                                var msg = string.Format(Localization.GetString("ShowNotesWindowOnCallStartText"), string.IsNullOrEmpty(remoteName) ? remoteAddres : remoteName);
                                NotesForm.ShowNotes(historyCallId, msg, true);
                            }
                        if (_sipGod != null)
                            _sipGod.CallStart(historyCallId, call.LineNum, remoteAddres);

                        // A call on local hold keeps its new history id, so the next event for it
                        // updates the same row. Any other state finalizes the row at once with the
                        // current duration and stops its recording.
                        if (call.State == EnuCallStates.LocalHold)
                        {
                            call.HistoryId = historyCallId;
                        }
                        else
                        {
                            _storage.HistoryMap.UpdateHistoryDuration(historyCallId, call.Duration);
                            historyCallId = -1;
                            StopRecordForPhoneEvent(call);
                        }
                    }
                    else
                    {
                        // An already recorded call gets its final duration. The history window is
                        // then pointed at the call on the active line, or at -1 when there is
                        // none.
                        _storage.HistoryMap.UpdateHistoryDuration(historyCallId, call.Duration);
                        historyCallId = GetActiveCallId();
                        StopRecordForPhoneEvent(call);
                    }
                    if (_callHistoryWindow != null)
                    {
                        _callHistoryWindow.ActiveCallId = historyCallId;
                    }
                    // Failed calls trigger synchronization again, even if AddCallToHistory already
                    // ran it.
                    if (call.State == EnuCallStates.Error)
                    {
                        RunCallSynchronization();
                    }
                }
                else if (sender is IAbstractChat)
                {
                    IAbstractChat chat = sender as IAbstractChat;
                    BuddyType type = GetBuddyTypeFromIAbstractChat(chat);
                    string messageType = GetSavedMessageTypeName(message);
                    // Chat lines are typed by GetSavedMessageTypeName and stored without the
                    // bracketed prefix, using the same first-']' rule as secure chats.
                    AddImToHistory(type, chat.RemoteAddress, chat.ContactId, messageType, eventTime, message.Substring(message.IndexOf(']') + 1));
                }
            }
        }

        /// <summary>
        /// "[IN]" maps to Incoming, "[SYSTEM]" to System, and anything else, including "[OUT]" or
        /// no prefix, to Outgoing.
        /// </summary>
        private string GetSavedMessageTypeName(string message)
        {
            string messageType = MessageType.Outgoing.ToString();
            if (message.StartsWith("[IN]"))
            {
                messageType = MessageType.Incoming.ToString();
            }
            else if (message.StartsWith("[SYSTEM]"))
            {
                messageType = MessageType.System.ToString();
            }
            return messageType;
        }

        private void OnGroupChatHistoryCallback(object sender, string message, DateTime eventTime)
        {
        }

        #endregion
        /// <summary>
        /// Stored with the Secure kind and zero for the last two values. The write runs on the GUI
        /// thread when called from elsewhere.
        /// </summary>
        private void AddSecureChatImToHistory(BuddyType type, string buddyId, long contactId, string callState, DateTime imTime, string message)
        {
            Action addTask = () => _storage.HistoryMap.AddMessage(GwtalkProfile.Instance.Profile.FullName, type.ToString(), buddyId, contactId, BuddyType.Secure.ToString(), callState, imTime, message, 0, 0);

            if (WindowsInvoker.InvokeRequired())
            {
                WindowsInvoker.Invoke(addTask);
            }
            else
            {
                addTask.Invoke();
            }
        }

        /// <summary>
        /// Skipped entirely when storage says this contact's history is not kept; otherwise stored
        /// with the Chat kind, on the GUI thread.
        /// </summary>
        private void AddImToHistory(BuddyType type, string buddyId, long contactId, string callState, DateTime imTime, string message)
        {
            if (_storage.IsNeedToSaveHistory(contactId))
            {

                Action addTask = () => _storage.HistoryMap.AddMessage(GwtalkProfile.Instance.Profile.FullName, type.ToString(), buddyId, contactId, BuddyType.Chat.ToString(), callState, imTime, message, 0, 0);

                if (WindowsInvoker.InvokeRequired())
                {
                    WindowsInvoker.Invoke(addTask);
                }
                else
                {
                    addTask.Invoke();
                }
            }
        }

        /// <summary>
        /// Checked in order. LibPurple chats carry their own buddy type, and any other chat class,
        /// or a null chat, falls through to XMPP.
        /// </summary>
        private BuddyType GetBuddyTypeFromIAbstractChat(IAbstractChat chat)
        {
            if (chat is SkypeChat)
            {
                return BuddyType.SKYPE;
            }
            if (chat is LibPurpleChat)
            {
                return (chat as LibPurpleChat).Type;
            }
            if (chat is TwitterChat)
            {
                return BuddyType.Twitter;
            }
            if (chat is LyncChat)
            {
                return BuddyType.Lync;
            }
            if (chat is FacebookChat)
            {
                return BuddyType.Facebook;
            }
            return BuddyType.XMPP;
        }

        /// <summary>
        /// A failing synchronization is logged and swallowed, so history recording continues.
        /// </summary>
        private void RunCallSynchronization()
        {
            try
            {
                _synchronizationFactory.SynchManager.CallSynch();
            }
            catch (Exception e)
            {
                RLogger.Log(LogLevel.Error, e);
            }
        }

        /// <summary>
        /// Returns -1 when there is no LinesManager, no positive active line, or no call on that
        /// line; otherwise it returns that call's history id, which may itself be -1.
        /// </summary>
        private long GetActiveCallId()
        {
            long result = -1;
            if ((LinesManager.Instance != null) && (LinesManager.Instance.ActiveLine > 0))
            {
                var call = LinesManager.Instance.GetCall(LinesManager.Instance.ActiveLine);
                if (call != null)
                {
                    result = call.HistoryId;
                }
            }
            return result;
        }

        /// <summary>
        /// SIP account errors appear as an error balloon in the tray, titled with the account name.
        /// </summary>
        private void Sip_AccountError(object sender, SipAccountErrorArgs e)
        {
            ShowErrorInTrayBalloonMessage(e.AccountName, e.Error, BalloonIcon.Error);
        }

        private void Sip_TryMakeCall(object sender, EventArgs e)
        {
            TryMakeCall();
        }
        /// <summary>
        /// Runs only in SMS mode with a number present. A numeric ContactId loads that contact and
        /// sends by contact, and anything else sends to the bare number. Example: ContactId "42"
        /// uses contact 42, while "" or "abc" goes to AddSmsToNumber.
        /// </summary>
        private void SendSmsFromGw()
        {
            if (IsSendSms && !string.IsNullOrEmpty(PhoneNumber))
            {
                long userID;
                if (long.TryParse(ContactId, out userID))
                {
                    Contact contact = _storage.GetContactById(userID, false);
                    SendSmsByContact(contact, PhoneNumber);
                }
                else
                {
                    AddSmsToNumber(PhoneNumber);
                }
            }
        }

        /// <summary>
        /// Places a call only after the window has loaded, when a number is pending and SMS mode is
        /// off. Convert.ToInt64 throws on a non-numeric ContactId, unlike the TryParse used for
        /// SMS. An unknown contact is dialled with an empty name and id -1. The pending number and
        /// id are cleared afterwards, so a later trigger does not dial them again.
        /// </summary>
        private void TryMakeCall()
        {
            if (IsLoaded && !string.IsNullOrEmpty(PhoneNumber) && !IsSendSms)
            {
                long userId = -1;

                if (!String.IsNullOrEmpty(ContactId))
                    userId = Convert.ToInt64(ContactId);

                // IsSkypeCall chooses the Skype command; otherwise the number goes out over SIP as
                // a phone call.
                if (IsSkypeCall)
                {
                    Contact contact = _storage.GetContactById(userId, false);
                    if (contact != null)
                    {
                        CallsCommandFactory.Instance.SkypeCallCommandFactory.Call.Execute(contact.Display_Name, PhoneNumber, contact.Id, VoIPType.Skype);
                    }
                    else
                    {
                        CallsCommandFactory.Instance.SkypeCallCommandFactory.Call.Execute(string.Empty, PhoneNumber, -1, VoIPType.Skype);
                    }
                }
                else
                {
                    Contact contact = _storage.GetContactById(userId, false);
                    if (contact != null)
                    {
                        CallsCommandFactory.Instance.SipCallCommadFactory.Call.Execute(contact.Display_Name, PhoneNumber, contact.Id, VoIPType.PhoneNumber);
                    }
                    else
                    {
                        CallsCommandFactory.Instance.SipCallCommadFactory.Call.Execute(string.Empty, PhoneNumber, -1, VoIPType.PhoneNumber);
                    }
                }
                PhoneNumber = String.Empty;
                ContactId = String.Empty;
            }
        }

        /// <summary>
        /// Opens call history with the flag set to true.
        /// </summary>
        private void ShowHistoryFormWithMissedCall()
        {
            ShowCallHistory(true);
        }

        /// <summary>
        /// Presence follows the provider's IsConnected and ignores the event payload.
        /// Dispatcher.Invoke blocks the raising thread until the update has run.
        /// </summary>
        private void OnSalesForceStatusChanged(object sender, EventArgs<string> e)
        {
            Action action = () =>
                {
                    MainViewModel.Instance.SalesForcePresence.SetStatus(MainViewModel.Instance.SalesForceGod.IsConnected
                                                                            ? EnuBuddyStatus.ONLINE
                                                                            : EnuBuddyStatus.OFFLINE);
                };
            Dispatcher.Invoke(action);
        }

        /// <summary>
        /// Works like the SalesForce handler: GroupWise presence comes from IsConnected and is set
        /// synchronously on the GUI thread.
        /// </summary>
        private void OnGroupWiseStatusChanged(object sender, EventArgs<string> e)
        {
            Action action = () =>
                {
                    MainViewModel.Instance.GroupWisePresence.SetStatus(MainViewModel.Instance.GroupWiseGod.IsConnected
                                                                            ? EnuBuddyStatus.ONLINE
                                                                            : EnuBuddyStatus.OFFLINE);
                };
            Dispatcher.Invoke(action);
        }

    }
}
