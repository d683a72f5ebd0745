/*
 * Connects the libpurple provider to the GUI and the contact store. Init hooks this class's
 * handlers and callback delegates onto the provider before starting it. When the core reports
 * successful initialization, the five status command factories bring their accounts online.
 * Buddy-created events are routed by protocol into presence updates on
 * ContactListMethods.Instance. Network and presence changes update view-model indicators and a
 * visual log, which uses a per-protocol state table to skip repeated online or offline lines.
 * Provider callbacks that touch the GUI run through WindowsInvoker when the provider reports that
 * invoking is required.
 */
using CommunicationProviders;
using CommunicationProviders.EventsHandling;
using CommunicationProviders.Providers.LibPurple;
using DataStore;
using DataStore.Avatar;
using DataStore.Operations;
using DataStore.Presences;
using GUI.ChatManagement;
using GUI.Accounts.StatusFactories;
using GUI.WPF.ViewModel;
using Locale;
using ElleLia;
using ElleLia.Common;
using ElleLia.Enums;
using ElleLia.Providers;
using System;
using System.Collections.Generic;
using System.Linq;
using NLog;
namespace GUI.Accounts
{
    public partial class LibPurpleGod
    {
        /// <summary>
        /// These labels are the keys of _previousLogStates and the protocol text in visual log
        /// lines. Any label passed to SetStatusMessageOnline or SetStatusMessageOffline must be one
        /// of these six, because that dictionary is indexed directly.
        /// </summary>
        private const string NovellName = "Novell";
        private const string AIMName = "AIM";
        private const string VkontakteName = "Vkontakte";
        private const string XMPPName = "XMPP";
        private const string GoogleTalkName = "Google Talk";
        private const string ICQName = "ICQ";
        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Set in Init. Every method that touches the provider or the Invoke helpers needs Init to
        /// have run first; until then this field is null.
        /// </summary>
        private PurpleProvider _libpurple;
        /// <summary>
        /// Reassigned on each network status event to the online or the offline logger, depending
        /// on whether the account's status is Connected.
        /// </summary>
        private SetStatusMessage _setStatusMessage;
        /// <summary>
        /// Shared contact store singleton. Presence updates, buddy lookups, the buddy resolver and
        /// the presence map are all reached through it.
        /// </summary>
        private ContactListMethods _storage;
        private LibPurpleHelper _purpleHelper;
        private readonly ChatCommandsFactory _chatCommandsFactory;
        private readonly AccountStatusCommandFactory _statusCommandFactory;

        /// <summary>
        /// Filled once in the constructor from the injected AccountStatusCommandFactory. The
        /// online, reconnect, change-presence and remove-old-accounts commands of each protocol are
        /// executed through these five.
        /// </summary>
        private IStatusCommandFactory _xmppStatusCommands;
        private IStatusCommandFactory _googleTalkStatusCommands;
        private IStatusCommandFactory _novellStatusCommands;
        private IStatusCommandFactory _aimStatuCommand;
        private IStatusCommandFactory _icqStatuCommand;

        /// <summary>
        /// Holds the last state logged per protocol label, so an online or offline line is written
        /// only when the state changes. Every label starts at None, so the first online and the
        /// first offline event for a label are always logged.
        /// </summary>
        private Dictionary<string, LogState> _previousLogStates;

        public event EventHandler<ChatCreatedEventsArgs> OnChatCreatedCallBack = delegate { };

        /// <summary>
        /// Re-raised from the provider's OnHistory event by IMOnHistory.
        /// </summary>
        public event HistoryEventDelegate OnHistory;

        public event HistoryEventDelegate OnGroupChatHistory;

        /// <summary>
        /// Re-raised from the provider's OnSecureChatHistory event by IMOnSecureChatHistory.
        /// </summary>
        public event HistoryEventDelegate OnSecureChatHistory;

        /// <summary>
        /// Raised with the account id string each time the provider reports that an account has
        /// connected.
        /// </summary>
        public event EventHandlerContactOnline AccountConnected;

        /// <summary>
        /// None means nothing has been logged yet for that protocol. Online and Offline record the
        /// kind of the last line written.
        /// </summary>
        private enum LogState
        {
            None,
            Online,
            Offline
        }

        public CheckInvoke InvokeChecker { get; set; }

        /// <summary>
        /// Must be assigned before the provider asks to show a message. ShowMessageInGui calls it
        /// directly and returns its response to libpurple.
        /// </summary>
        public ShowMessageInvoker GuiShowMessage { get; set; }

        /// <summary>
        /// Only prepares local state: the log-state table and the status command factories. The
        /// provider itself is not touched until Init is called.
        /// </summary>
        public LibPurpleGod(ChatCommandsFactory chatCommandsFactory, AccountStatusCommandFactory statusCommandFactory)
        {
            _storage = ContactListMethods.Instance;
            _chatCommandsFactory = chatCommandsFactory;
            _statusCommandFactory = statusCommandFactory;
            InitLogStates();
            InitAccountStatusFactories();
        }

        private void InitLogStates()
        {
            _previousLogStates = new Dictionary<string, LogState>();
            _previousLogStates.Add(NovellName, LogState.None);
            _previousLogStates.Add(AIMName, LogState.None);
            _previousLogStates.Add(VkontakteName, LogState.None);
            _previousLogStates.Add(XMPPName, LogState.None);
            _previousLogStates.Add(GoogleTalkName, LogState.None);
            _previousLogStates.Add(ICQName, LogState.None);
        }
        /// <summary>
        /// Runs the action on the GUI thread through WindowsInvoker when the provider's IsInvoke
        /// delegate says the caller is off that thread; otherwise it runs the action inline. Init
        /// wires that delegate to WindowsInvoker.InvokeRequired.
        /// </summary>
        private void Invoke(Action action)
        {
            if (_libpurple.IsInvoke())
            {
                WindowsInvoker.Invoke(action);
                return;
            }
            action();
        }
        /// <summary>
        /// Uses the same dispatch as Invoke but returns the action's result boxed as object.
        /// LibPurpleIncomingMessage unboxes it back to bool.
        /// </summary>
        private object InvokeFunc(Func<object> action)
        {
            if (_libpurple.IsInvoke())
            {
                return WindowsInvoker.InvokeReturnObject(action);
            }
            return action();
        }
        /// <summary>
        /// All handlers and callback delegates are attached before _libpurple.Init. That way,
        /// events raised while the core starts, such as CoreInitComplite leading to
        /// ProviderCoreInited, already reach this class. Any exception is logged and swallowed,
        /// which can leave _purpleHelper and the chat factory's provider unset.
        /// </summary>
        public void Init()
        {
            try
            {
                _libpurple = ProviderFactory.LibPurpleProvider;
                _libpurple.NssErrorCommunication += this._libpurple_NSSErrorCommunication;
                _libpurple.IsInvoke = () => WindowsInvoker.InvokeRequired();
                _libpurple.CreateNewChatInvoke = LibPurpleChatInvoke;
                _libpurple.SendMessage = LibPurpleIncomingMessage;
                _libpurple.SendSystemMessage = LibpurpleIncominSystemMessage;
                _libpurple.ConversationBuddyPresenceChanged = LibPurpleConverstionBuddyChanged;
                _libpurple.LibPurpleCoreError += this.LibPurpleCoreError;
                _libpurple.CoreInitComplite += this.ProviderCoreInited;
                _libpurple.OnHistory += IMOnHistory;
                _libpurple.OnSecureChatHistory += IMOnSecureChatHistory;
                // ChangedNetworkStatus gets two subscribers: the shared connection state tracker
                // here, and LibpurpleNetworkStatusChanged further down.
                _libpurple.ChangedNetworkStatus += GUI.ConnectionState.ConnectionStates.StateChanged;
                _libpurple.PresenceChanged += this.AccountPresenceChanged;
                _libpurple.ResolveBuddyIDFromContactList = ResolveBuddyID;
                _libpurple.RequestShowMesssage = this.ShowMessageInGui;
                _libpurple.GettingAccountId = GarviDex.Common.FunctionsForAccount.GetAccountId;
                _libpurple.AccountConnected += Libpurple_AccountConnected;
                _libpurple.BuddyChange += BuddyChange;
                _libpurple.ChangedNetworkStatus += LibpurpleNetworkStatusChanged;
                _libpurple.Init(ApplicationParametr.LibpurpleDebug);

                // Created only after the provider has initialized, so GetAccount(BuddyType,
                // string) works only after Init succeeds.
                _purpleHelper = new LibPurpleHelper(_libpurple);
                _chatCommandsFactory.PurpleProvider = _libpurple;
            }
            catch (Exception e)
            {
                RLogger.Log(LogLevel.Error, e);
            }
        }

        /// <summary>
        /// Forwards the provider's connected notification. The null check is needed because
        /// AccountConnected has no default handler.
        /// </summary>
        private void Libpurple_AccountConnected(string accountId)
        {
            if (AccountConnected != null)
            {
                AccountConnected(accountId);
            }
        }

        /// <summary>
        /// When CoderError is positive, the error is logged first. Then the online or offline
        /// logger is chosen from the connection status and applied to a protocol label. For XMPP
        /// the label depends on the kind of account: Google Talk logs under GoogleTalkName,
        /// VKontakte under VkontakteName, and anything else under XMPPName. XMPP accounts also
        /// refresh their own buddy's presence. Any protocol other than XMPP, Novell, AIM or ICQ
        /// throws NotImplementedException.
        /// </summary>
        private void LibpurpleNetworkStatusChanged(AbstractAccount account, NetworkConnectionStateArgs args)
        {
            if (args.CoderError > 0)
            {
                LogError(account, args.Error);
            }
            // Example: a Connected event that follows an earlier Connected for the same label
            // writes nothing, because SetStatusMessageOnline finds Online already stored.
            if (args.Status == ConnectionsStatusAccount.Connected)
            {
                _setStatusMessage = SetStatusMessageOnline;
            }
            else
            {
                _setStatusMessage = SetStatusMessageOffline;
            }
            var libpurple = account as LibPurpleAccount;
            switch (libpurple.LibPurpleProtocol)
            {
                case EnumLibPurpleProtocol.XMPP:
                    if (PurpleProvider.AccountIsGoogleTalk(libpurple))
                    {
                        const string googleTalk = GoogleTalkName;
                        _setStatusMessage(googleTalk);
                    }
                    else if (PurpleProvider.AccountIsVKontakte(libpurple))
                    {
                        const string vkontakte = VkontakteName;
                        _setStatusMessage(vkontakte);
                    }
                    else
                    {
                        const string xmpp = XMPPName;
                        _setStatusMessage(xmpp);
                    }
                    ChangePresenceForOwnXmppBuddies((LibPurpleAccount)account);
                    break;
                case EnumLibPurpleProtocol.Novell:
                    const string novell = NovellName;
                    _setStatusMessage(novell);
                    break;
                case EnumLibPurpleProtocol.AIM:
                    const string aim = AIMName;
                    _setStatusMessage(aim);
                    break;
                case EnumLibPurpleProtocol.ICQ:
                    const string icq = ICQName;
                    _setStatusMessage(icq);
                    break;
                default:
                    throw new NotImplementedException(
                        string.Format("Don't process {0} status message", libpurple.LibPurpleProtocol));
            }
        }

        /// <summary>
        /// Picks the protocol label the same way as LibpurpleNetworkStatusChanged and writes the
        /// error line. Error lines are not deduplicated and do not change _previousLogStates.
        /// </summary>
        private void LogError(AbstractAccount account, string error)
        {
            var libPurpleAccount = account as LibPurpleAccount;
            switch (libPurpleAccount.LibPurpleProtocol)
            {
                case EnumLibPurpleProtocol.XMPP:
                    string protocol;
                    if (PurpleProvider.AccountIsGoogleTalk(libPurpleAccount))
                    {
                        protocol = GoogleTalkName;
                        SetStatusMessageError(protocol, error);
                    }
                    else if (PurpleProvider.AccountIsVKontakte(libPurpleAccount))
                    {
                        protocol = VkontakteName;
                        SetStatusMessageError(protocol, error);
                    }
                    else
                    {
                        protocol = XMPPName;
                        SetStatusMessageError(protocol, error);
                    }
                    break;
                case EnumLibPurpleProtocol.Novell:
                    const string novell = NovellName;
                    SetStatusMessageError(novell, error);
                    break;
                case EnumLibPurpleProtocol.AIM:
                    const string aim = AIMName;
                    SetStatusMessageError(aim, error);
                    break;
                case EnumLibPurpleProtocol.ICQ:
                    const string icq = ICQName;
                    SetStatusMessageError(icq, error);
                    break;
                default:
                    throw new NotImplementedException(
                        string.Format("Don't process {0} status message", libPurpleAccount.LibPurpleProtocol));
            }
        }

        /// <summary>
        /// These three wrappers re-raise history callbacks only when a handler is attached, because
        /// these events start out null.
        /// </summary>
        private void IMOnSecureChatHistory(object sender, string message, DateTime time)
        {
            if (OnSecureChatHistory != null)
            {
                OnSecureChatHistory(sender, message, time);
            }
        }

        private void IMOnHistory(object sender, string message, DateTime time)
        {
            if (OnHistory != null)
            {
                OnHistory(sender, message, time);
            }
        }

        private void IMOnGroupChatHistory(object sender, string message, DateTime time)
        {
            if (OnGroupChatHistory != null)
            {
                OnGroupChatHistory(sender, message, time);
            }
        }

        /// <summary>
        /// Only accounts whose ProtocolType is LibPurple are passed on; other types are ignored.
        /// For those accounts, args.Buddy must be a LibpurpleBuddy, otherwise the cast throws
        /// InvalidCastException.
        /// </summary>
        private void BuddyChange(AbstractAccount account, BuddyChangedArgs args)
        {
            switch (account.ProtocolType)
            {
                case EnuProtocols.LibPurple:
                    LibpurpleAccount_BuddyChange((LibPurpleAccount)account, args.State, (LibpurpleBuddy)args.Buddy);
                    break;
            }
        }

        /// <summary>
        /// Only BuddyState.Created is handled; other states fall through the switch and do nothing.
        /// Null accounts, null buddies and buddies without a name are dropped up front, so every
        /// Update method below receives a non-empty buddy.Name. Failures in the Novell and XMPP
        /// updates are only logged, while exceptions from the AIM and ICQ updates propagate to the
        /// caller.
        /// </summary>
        private void LibpurpleAccount_BuddyChange(LibPurpleAccount account,
                                                  BuddyState buddystatus,
                                                  LibpurpleBuddy buddy)
        {
            if (account == null || buddy == null || string.IsNullOrEmpty(buddy.Name))
            {
                return;
            }
            var presence = buddy.Presence;

            AccountId accountId = GetAccounId(account);
            switch (buddystatus)
            {
                case BuddyState.Created:

                    if (account.LibPurpleProtocol == EnumLibPurpleProtocol.AIM)
                    {
                        UpdateAIM(accountId, buddy, account.CanNotify);
                    }

                    if (account.LibPurpleProtocol == EnumLibPurpleProtocol.ICQ)
                    {
                        UpdateICQ(accountId, buddy, account.CanNotify);
                    }

                    if (account.LibPurpleProtocol == EnumLibPurpleProtocol.Novell)
                    {
                        try
                        {
                           UpdateNovell(accountId, buddy, account.CanNotify);
                        }
                        catch (Exception e)
                        {
                            RLogger.Log(LogLevel.Error, e);
                        }
                     }
                    // For XMPP, ChangeIfOwnAccount catches the account's own buddy and refreshes
                    // the self entry instead of storing it as an ordinary contact.
                    if (account.LibPurpleProtocol == EnumLibPurpleProtocol.XMPP)
                    {
                        try
                        {
                            if (!ChangeIfOwnAccount(account, buddy))
                            {
                                UpdateXMPPAccount(account, accountId, buddy);
                            }
                        }
                        catch (Exception e)
                        {
                            RLogger.Log(LogLevel.Error, e);
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// In the store, an account is identified by the triple of auth name, domain and port. Two
        /// logins that differ only by port therefore get separate presence entries.
        /// </summary>
        private static AccountId GetAccounId(LibPurpleAccount account)
        {
            var accountId = new AccountId(account.AuthName, account.Domain, account.Port);
            return accountId;
        }

        /// <summary>
        /// Returns true when the lower-cased host contains gmail.com or vk.com as a substring
        /// anywhere. For example, talk.gmail.com yields true and example.org yields false.
        /// </summary>
        public bool CheckAccountIgnoreDomain(string host)
        {
            var domens = new[] { "gmail.com", "vk.com" };
            host = host.ToLower();
            var domenció = domens.Where(domain => host.Contains(domain));
            return domenció.Any();
        }
        /// <summary>
        /// Adds or refreshes an XMPP contact. Buddies whose domain does not match the account, per
        /// ContactUtility, are skipped. Hosts outside the gmail.com and vk.com list get a full
        /// presence update with an alias and a protocol label. Hosts on that list get a plain
        /// presence update; when the account is connected and the buddy's subscription is SUB_FROM,
        /// they are also passed to AddLibpurpleBuddy. The avatar is stored unless the buddy name is
        /// a VKontakte address or there is no avatar.
        /// </summary>
        private void UpdateXMPPAccount(LibPurpleAccount account, AccountId accountId, LibpurpleBuddy buddy)
        {
            if (string.IsNullOrEmpty(buddy.Name) || string.IsNullOrEmpty(buddy.Name))
            {
                return;
            }
            if (!ContactUtility.IsBuddyAndAccountInSameDomain(buddy.Name,
               account.Domain, account.AuthName))
            {
                return;
            }
            if(!CheckAccountIgnoreDomain(account.Domain))
            {
                // For Google accounts the label ends up as Google Talk. For any other account, the
                // else branch sets it to the buddy's group name, or, when that is empty, to the
                // account's full XMPP id built from AuthName and Domain.
                string protocolLabel = string.Empty;
                if (PurpleProvider.AccountIsVKontakte(account))
                {
                    protocolLabel = "ICQ";
                }
                if (PurpleProvider.AccountIsGoogle(account))
                {
                    protocolLabel = "Google Talk";
                }
            else
            {
                protocolLabel = buddy.GroupName;
                if (string.IsNullOrEmpty(protocolLabel))
                {
                    protocolLabel = account.GetFullXMPPId(account.AuthName, account.Domain);
                }
            }

            // The alias is preferred for display, with the raw buddy name as the fallback.
            string buddyAlias = !string.IsNullOrEmpty(buddy.Alias) ? buddy.Alias : buddy.Name;
            var presenceState = new PresenceState(buddy.Name,
                                                  (long) BuddyType.XMPP,
                                                  BuddyTypeConverter.ToInt64FromEnuBuddyStatus(buddy.Presence),
                                                  accountId);
            _storage.UpdatePresence(presenceState, buddyAlias, protocolLabel, true, account.CanNotify);
            }
            else
            {
                _storage.UpdatePresence(buddy.Name, BuddyType.XMPP, BuddyTypeConverter.ToInt64FromEnuBuddyStatus(buddy.Presence), accountId, account.CanNotify);
                if (account.IsConnected && buddy.Subscription == LibPurpleObject.BuddySubscriptionType.SUB_FROM)
                {
                                           AddLibpurpleBuddy(buddy.Name, buddy.Alias, account, string.Empty);
                }
            }

            if (!ElleLia.Common.XmppDomainNames.IsVkontakte(buddy.Name) && buddy.Avatar != null)
            {
                using (var aMgr = new AvatarManager())
                {
                    aMgr.StoreBuddyAvatar(buddy.Name, BuddyType.XMPP, buddy.Avatar);
                }
            }
        }

        /// <summary>
        /// Works in two modes. If the account's buddy manager already knows the id, a buddy whose
        /// subscription is not pending gets its presence pushed (only when it is not offline) and
        /// then an add request sent. A pending buddy only gets its presence pushed, whatever its
        /// status. If the id is unknown, the buddy is created through AddBuddy, with Novell ids
        /// first passed through NovellMessagerHelper.ClearBuddy.
        /// </summary>
        public void AddLibpurpleBuddy(string newbuddyId, string displayName, LibPurpleAccount account, string group)
        {
            LibpurpleBuddy readyBuddy = account.BuddyManager.FindBuddy(newbuddyId);
            if(readyBuddy != null && !string.IsNullOrEmpty(readyBuddy.Name))
            {
                if (readyBuddy.Subscription != LibPurpleObject.BuddySubscriptionType.SUB_PENDING)
                {
                    if (readyBuddy.Presence != EnuBuddyStatus.OFFLINE)
                    {
                        LibpurpleAccount_BuddyChange(account, BuddyState.Created, readyBuddy);
                    }
                    account.BuddyManager.SendAddBuddy(readyBuddy);
                }
                else
                {
                    LibpurpleAccount_BuddyChange(account, BuddyState.Created, readyBuddy);
                }
            }
            else
            {
                if(account.LibPurpleProtocol == EnumLibPurpleProtocol.Novell)
                {
                    newbuddyId = NovellMessagerHelper.ClearBuddy(newbuddyId);
                }

                account.BuddyManager.AddBuddy(newbuddyId, displayName, group);
             }
        }

        /// <summary>
        /// Refreshes the entry that represents the signed-in user; null or disconnected accounts
        /// are ignored. Novell goes through NovellStatusHack with offline false. XMPP builds the
        /// own id as AuthName@Domain and updates it only if the presence map already holds it, so
        /// no new entry is created here. Within this class it is called only for XMPP and Novell
        /// accounts; any other protocol throws ArgumentOutOfRangeException.
        /// </summary>
        public void ChangePresenceForOwnXmppBuddies(LibPurpleAccount account)
        {
            if (account == null || account.IsDisconnected) return;
            switch (account.LibPurpleProtocol)
            {
                case EnumLibPurpleProtocol.Novell:
                    NovellStatusHack(account, false);
                    break;
                case EnumLibPurpleProtocol.XMPP:
                    string ownBuddyId = account.AuthName + "@" + account.Domain;
                    bool hasPresence = HasPresenceFor(ownBuddyId, BuddyType.XMPP);
                    if (hasPresence)
                    {
                        var presenceState = new PresenceState(ownBuddyId,
                                                  (long)GetBuddyType(account),
                                                  BuddyTypeConverter.ToInt64FromEnuBuddyStatus(account.Status),
                                                  new AccountId(account.AuthName, account.Domain, account.Port));

                        _storage.UpdatePresence(presenceState, string.Empty, string.Empty, false, account.CanNotify);
                    }

                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
        /// <summary>
        /// Maps the libpurple protocol to the store's buddy type: Novell to NOVELL, XMPP to XMPP,
        /// AIM to AIM and ICQ to ICQ. Anything else throws NotImplementedException. Used for the
        /// account's own presence entries and for the offline sweep.
        /// </summary>
        public BuddyType GetBuddyType(LibPurpleAccount account)
        {
            switch (account.LibPurpleProtocol)
            {
                case EnumLibPurpleProtocol.Novell:
                    return BuddyType.NOVELL;
                case EnumLibPurpleProtocol.XMPP:
                    return BuddyType.XMPP;
                case EnumLibPurpleProtocol.AIM:
                    return BuddyType.AIM;
                case EnumLibPurpleProtocol.ICQ:
                    return BuddyType.ICQ;
                default:
                    throw new NotImplementedException(String.Format("No account protocol {0}",
                                                                    account.LibPurpleProtocol.ToString()));
            }
        }

        /// <summary>
        /// Locates the user's own Novell entry in the presence map. It first tries the auth name
        /// cut at the first dot; for example, user.dept.org becomes user. If that id is not in the
        /// map, it asks the store for the full Novell name and checks again. When found, the status
        /// written is OFFLINE if offline is true and the account's current status otherwise. When
        /// neither id is in the map, nothing happens.
        /// </summary>
        public void NovellStatusHack(LibPurpleAccount account, bool offline = false)
        {
            var accountId = new AccountId(account.AuthName, account.Domain, account.Port);
            string novellid = GetNovelBuddyId(account.AuthName);
            var hasPresence = HasPresenceFor(novellid, BuddyType.NOVELL);
            if (!hasPresence)
            {
                novellid = _storage.GetFullNovellBuddyName(novellid);
            }
            hasPresence = HasPresenceFor(novellid, BuddyType.NOVELL);
            if (hasPresence)
            {
                EnuBuddyStatus status = offline ? EnuBuddyStatus.OFFLINE : account.Status;
                var presenceState = new PresenceState(novellid,
                                                (long)GetBuddyType(account),
                                                BuddyTypeConverter.ToInt64FromEnuBuddyStatus(status),
                                                accountId);

                _storage.UpdatePresence(presenceState, string.Empty, string.Empty, false, account.CanNotify);
            }
        }

        /// <summary>
        /// Returns the text before the first dot, or the whole string when there is no dot. Split
        /// always returns at least one element, so index 0 is present even for an empty string.
        /// </summary>
        private string GetNovelBuddyId(string buddyId)
        {
            var buddyname = buddyId.Split('.');
            return buddyname[0];
        }

        private bool HasPresenceFor(string name, BuddyType type)
        {
            return _storage.PresenceMap.IsBuddyInMap(name, type);
        }

        /// <summary>
        /// The own-account id is AuthName alone when Domain is empty, otherwise AuthName@Domain. It
        /// is compared to the buddy name with exact, case-sensitive string equality. A match
        /// refreshes the self entry and returns true, so the caller skips the normal contact
        /// update.
        /// </summary>
        private bool ChangeIfOwnAccount(LibPurpleAccount account, LibpurpleBuddy buddy)
        {
            string fullId = account.AuthName + (string.IsNullOrEmpty(account.Domain) ? string.Empty : "@" + account.Domain);
            if (fullId == buddy.Name)
            {
                ChangePresenceForOwnXmppBuddies(account);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Stores presence for a Novell contact under BuddyType.GroupWise with the label Novell.
        /// Names that start with GroupWise are skipped; the comparison ignores case and uses the
        /// current culture. The caller has already rejected null or empty names, which StartsWith
        /// relies on because it runs before the empty check.
        /// </summary>
        private void UpdateNovell(AccountId accountId, LibpurpleBuddy buddy, bool canNotify)
        {
            // Passed as the ignoreCase argument of StartsWith.
            var ignore = true;
            if (buddy.Name.StartsWith("GroupWise", ignore, System.Globalization.CultureInfo.CurrentCulture) || string.IsNullOrEmpty(buddy.Name))
            {
                return;
            }

            //alias is more presentable
            string buddyAlias = !string.IsNullOrEmpty(buddy.Alias) ? buddy.Alias : buddy.Name;
            string buddyName;

            // For a dotted name, the ClearBuddy form is used to find stored buddies, which are
            // renamed to the full dotted name before the presence update.
            if (buddy.Name.Contains('.'))
            {
                buddyName = NovellMessagerHelper.ClearBuddy(buddy.Name);
                RecreateBuddy(buddy, buddyName);
            }

            // True only for a dotted name that also has an alias. A dotted name with an empty
            // alias gives false, as does any undotted name.
            bool hasContactAlias = buddy.Name.Contains('.') && !string.IsNullOrEmpty(buddy.Alias);

            var presenceState = new PresenceState(buddy.Name,
                                                  (long) BuddyType.GroupWise,
                                                  BuddyTypeConverter.ToInt64FromEnuBuddyStatus(buddy.Presence),
                                                  accountId);

            _storage.UpdatePresence(presenceState, buddyAlias, "Novell", hasContactAlias, canNotify);
        }

        /// <summary>
        /// Each stored GroupWise buddy found under the cleaned name has buddy1 set to the libpurple
        /// name and is saved. Its presence map entry, keyed by contact id, is then refreshed. A
        /// null or empty list does nothing.
        /// </summary>
        private void RecreateBuddy(LibpurpleBuddy buddy, string buddyName)
        {
            List<Buddy> buddies = _storage.GetBuddiesList(buddyName, BuddyType.GroupWise);
            if (buddies != null && buddies.Count > 0)
            {
                foreach (Buddy b in buddies)
                {
                    b.buddy1 = buddy.Name;
                    _storage.UpdateBuddy(b);
                    _storage.PresenceMap.UpdatePresenceObject(b.Contact.Id, b);
                }
            }
        }

        /// <summary>
        /// Stores ICQ presence with the ICQ label and the alias flag set to true. It then stores
        /// the buddy's avatar through a short-lived AvatarManager that the using block disposes.
        /// </summary>
        private void UpdateICQ(AccountId accountId, LibpurpleBuddy buddy, bool canNotify)
        {
            const string protocol = ICQName;
            //alias is more presentable
            string buddyAlias = !string.IsNullOrEmpty(buddy.Alias) ? buddy.Alias : buddy.Name;

            var presenceState = new PresenceState(buddy.Name,
                                                  (long) BuddyType.ICQ,
                                                  BuddyTypeConverter.ToInt64FromEnuBuddyStatus(buddy.Presence),
                                                  accountId);

            _storage.UpdatePresence(presenceState, buddyAlias, protocol, true, canNotify);
            using (var aMgr = new AvatarManager())
            {
                aMgr.StoreBuddyAvatar(buddy.Name, BuddyType.AIM, buddy.Avatar);
            }
        }

        /// <summary>
        /// Follows the same steps as UpdateICQ, using the AIM buddy type and label.
        /// </summary>
        private void UpdateAIM(AccountId accountId, LibpurpleBuddy buddy, bool canNotify)
        {
            const string protocol = AIMName;
            //alias is more presentable
            string buddyAlias = !string.IsNullOrEmpty(buddy.Alias) ? buddy.Alias : buddy.Name;

            var presenceState = new PresenceState(buddy.Name,
                                                  (long) BuddyType.AIM,
                                                  BuddyTypeConverter.ToInt64FromEnuBuddyStatus(buddy.Presence),
                                                  accountId);

            _storage.UpdatePresence(presenceState, buddyAlias, protocol, true, canNotify);

            using (var aMgr = new AvatarManager())
            {
                aMgr.StoreBuddyAvatar(buddy.Name, BuddyType.AIM, buddy.Avatar);
            }
        }

        /// <summary>
        /// Connecting accounts waits for the core. Every state is logged at debug level, but only a
        /// Successful initialization triggers LibPurpleConnectAccounts.
        /// </summary>
        private void ProviderCoreInited(AbstractProvider provide, InitializationState state)
        {
            RLogger.Log(LogLevel.Debug, "Libpurple inited");
            if (state == InitializationState.Successful)
            {
                LibPurpleConnectAccounts();
            }
        }
        /// <summary>
        /// Runs each protocol's online command in a fixed order: XMPP, Novell, Google Talk, AIM,
        /// ICQ.
        /// </summary>
        private void LibPurpleConnectAccounts()
        {
            _xmppStatusCommands.OnlineCommand.Execute();
            _novellStatusCommands.OnlineCommand.Execute();
            _googleTalkStatusCommands.OnlineCommand.Execute();
            _aimStatuCommand.OnlineCommand.Execute();
            _icqStatuCommand.OnlineCommand.Execute();
        }
        /// <summary>
        /// Called from the constructor, so these factories exist before any provider event can
        /// reach LibPurpleConnectAccounts or the reconnect methods.
        /// </summary>
        private void InitAccountStatusFactories()
        {
            _xmppStatusCommands = _statusCommandFactory.XmppStatusCommandFactory;
            _googleTalkStatusCommands = _statusCommandFactory.GoogleTalkStatusCommandFactory;
            _novellStatusCommands = _statusCommandFactory.NovellStatusCommandFactory;
            _aimStatuCommand = _statusCommandFactory.AIMStatusCommandFactory;
            _icqStatuCommand = _statusCommandFactory.ICQCommandFactory;
        }

        #region libpurple invokes

        /// <summary>
        /// Blocks on the GUI prompt and hands its response type back to the provider.
        /// </summary>
        private LibPurpleObject.ResponseType ShowMessageInGui(string tittle, string message)
        {
            return GuiShowMessage(tittle, message);
        }

        /// <summary>
        /// Each callback in this region wraps the provider call in a lambda and routes it through
        /// Invoke. The provider's own chat methods therefore run on the GUI thread whenever the
        /// provider requires that.
        /// </summary>
        private void LibPurpleConverstionBuddyChanged(LibPurpleObject.PurpleConversationChat chat, LibPurpleObject.PurpleBuddy buddy)
        {
            Action action = () => this._libpurple.ConversationBuddyChanged(chat, buddy);
            Invoke(action);
        }
        private void LibpurpleIncominSystemMessage(LibPurpleObject.PurpleConversationChat chat, string message, DateTime time)
        {
            Action action = () => this._libpurple.WriteSystemMessage(chat, message, time);
            Invoke(action);
        }
        /// <summary>
        /// The provider's WriteChat result comes back as object and is unboxed to bool, so it must
        /// be a bool or the cast throws.
        /// </summary>
        private bool LibPurpleIncomingMessage(LibPurpleObject.PurpleConversationChat chat, string message, DateTime time, LibPurpleObject.PurpleMessageFlags flag)
        {
            Func<object> action = () => this._libpurple.WriteChat(chat, message, time, flag);
            return (bool)InvokeFunc(action);
        }

        private void LibPurpleChatInvoke(LibPurpleObject.PurpleConversationChat chat)
        {
            Action action = () => this._libpurple.NewChat(chat);
            Invoke(action);
        }
        #endregion

        /// <summary>
        /// Handles a change in the user's own presence; senders that are not LibPurpleAccount are
        /// ignored. An OFFLINE presence or a disconnected account first marks every buddy and the
        /// account entry offline. Then, if the account is connected, the view-model presence and
        /// the provider's chat presence are updated. Both steps can run for one event when OFFLINE
        /// arrives while the account still reports connected. Errors are logged, not rethrown.
        /// </summary>
        private void AccountPresenceChanged(AbstractAccount sender, EnuBuddyStatus currentPresence)
        {
            var account = sender as LibPurpleAccount;
            if (account == null)
            {
                return;
            }
            try
            {
                if (currentPresence == EnuBuddyStatus.OFFLINE || account.IsDisconnected)
                {
                    SendOfflinePresence(account.BuddyManager, GetBuddyType(account), account);
                }

                if (account.IsConnected)
                {
                    ChangePresence(account, currentPresence);
                    // Every listed protocol passes the same user name from the account info. The
                    // switch only rejects protocols that are not listed.
                    switch (account.LibPurpleProtocol)
                    {
                        case EnumLibPurpleProtocol.Novell:
                            UpdateChatPresence(EnumLibPurpleProtocol.Novell, account.GetLibPurpleAccount.AccountInfo.UserName, currentPresence);
                            break;
                        case EnumLibPurpleProtocol.XMPP:
                            UpdateChatPresence(EnumLibPurpleProtocol.XMPP, account.GetLibPurpleAccount.AccountInfo.UserName, currentPresence);
                            break;
                        case EnumLibPurpleProtocol.AIM:
                            UpdateChatPresence(EnumLibPurpleProtocol.AIM, account.GetLibPurpleAccount.AccountInfo.UserName, currentPresence);
                            break;
                        case EnumLibPurpleProtocol.ICQ:
                            UpdateChatPresence(EnumLibPurpleProtocol.ICQ, account.GetLibPurpleAccount.AccountInfo.UserName, currentPresence);
                            break;
                        default:
                            throw new NotImplementedException(string.Format("No account protocol {0}",
                                account.LibPurpleProtocol.ToString()));

                    }

                }
            }
            catch (Exception e)
            {
                RLogger.Log(LogLevel.Error, e);
            }
        }

        /// <summary>
        /// Sets the view-model presence indicator that matches the protocol and account kind. It
        /// refreshes the own-buddy entry for XMPP and Novell and, if the account is not connected,
        /// writes a deduplicated offline log line under the chosen label. Unknown protocols throw
        /// NotImplementedException. The account passed in must be a LibPurpleAccount.
        /// </summary>
        public void ChangePresence(AbstractAccount account, EnuBuddyStatus newStatus)
        {
            var libpurple = account as LibPurpleAccount;

            string protocol;
            switch (libpurple.LibPurpleProtocol)
            {
                case EnumLibPurpleProtocol.XMPP:
                    if (PurpleProvider.AccountIsGoogleTalk(libpurple))
                    {
                        MainViewModel.Instance.GPlusPresence.SetStatus(newStatus);
                        protocol = GoogleTalkName;
                    }
                    else if (PurpleProvider.AccountIsVKontakte(libpurple))
                    {
                        MainViewModel.Instance.ICQPresence.SetStatus(newStatus);
                        protocol = VkontakteName;
                    }
                    else
                    {
                        MainViewModel.Instance.XMPPPresence.SetStatus(newStatus);
                        protocol = XMPPName;
                    }
                    ChangePresenceForOwnXmppBuddies((LibPurpleAccount)account);
                    break;
                case EnumLibPurpleProtocol.Novell:
                    MainViewModel.Instance.NovellPresence.SetStatus(newStatus);
                    ChangePresenceForOwnXmppBuddies((LibPurpleAccount)account);
                    protocol = NovellName;
                    break;
                case EnumLibPurpleProtocol.AIM:
                    MainViewModel.Instance.AIMPresence.SetStatus(newStatus);
                    protocol = AIMName;
                    break;
                case EnumLibPurpleProtocol.ICQ:
                    MainViewModel.Instance.ICQPresence.SetStatus(newStatus);
                    protocol = ICQName;
                    break;
                default:
                    throw new NotImplementedException(
                        string.Format("Don't process {0} status message", libpurple.LibPurpleProtocol));
            }
            if (!libpurple.IsConnected)
            {
                SetStatusMessageOffline(protocol);
            }
        }

        /// <summary>
        /// Writes every error line without consulting or updating _previousLogStates.
        /// </summary>
        private void SetStatusMessageError(string protocol, string error)
        {
            MainViewModel.Instance.VisualLogger.Log(String.Format("Account {0} connection failed with {1}.", protocol, error));
        }

        /// <summary>
        /// Skips logging when Offline is already recorded for this label; otherwise records Offline
        /// and writes a localized line. Example: online, offline, offline yields two lines, not
        /// three. A label missing from the table throws KeyNotFoundException.
        /// </summary>
        private void SetStatusMessageOffline(string protocol)
        {
            if (_previousLogStates[protocol] == LogState.Offline)
            {
                return;
            }
            _previousLogStates[protocol] = LogState.Offline;
            MainViewModel.Instance.VisualLogger.Log(string.Format("Account {0} is {1}.", protocol,
                                                                   Localization.GetString("LogOffline")));
        }

        /// <summary>
        /// Mirrors SetStatusMessageOffline for the Online state, using the same table and the same
        /// deduplication.
        /// </summary>
        private void SetStatusMessageOnline(string protocol)
        {
            if (_previousLogStates[protocol] == LogState.Online)
            {
                return;
            }
            _previousLogStates[protocol] = LogState.Online;
            MainViewModel.Instance.VisualLogger.Log(string.Format("Account {0} is {1}.", protocol,
                                                                   Localization.GetString("LogOnline")));
        }
        /// <summary>
        /// Marks the account's buddies and the account itself offline; nothing happens when the
        /// buddy manager is null. Novell accounts then refresh their own buddy entry through
        /// SendOfflineOwnBuddy.
        /// </summary>
        public void SendOfflinePresence(BuddyManager buddyManager, BuddyType type, LibPurpleAccount account)
        {
            if (buddyManager == null) return;

            var accountId = new AccountId(account.AuthName, account.Domain, account.Port);
            var buddies = GetBuddiesFromBuddyManager(buddyManager, account, type);
            SendOfflinePresence(buddies, type, accountId, account.GetLibPurpleAccount.AccountInfo.UserName);
            if (account.LibPurpleProtocol == EnumLibPurpleProtocol.Novell)
            {
                SendOfflineOwnBuddy(account);
            }
        }

        /// <summary>
        /// Checks the protocol again and calls NovellStatusHack with offline false, so the own
        /// entry receives the account's current status.
        /// </summary>
        private void SendOfflineOwnBuddy(LibPurpleAccount account)
        {
            if (account.LibPurpleProtocol == EnumLibPurpleProtocol.Novell)
            {
                NovellStatusHack(account, false);
            }
        }

        /// <summary>
        /// Sets the buddy names to OFFLINE in the presence map in one bulk call. It then writes an
        /// OFFLINE entry for the account's own name, with empty alias and label and false where
        /// other calls pass account.CanNotify.
        /// </summary>
        private void SendOfflinePresence(IEnumerable<string> buddies, BuddyType type, AccountId accountId,
            string accountName)
        {
            _storage.PresenceMap.UpdateBuddiesPresences(buddies, (long)type, (long)EnuBuddyStatus.OFFLINE,
                                                        accountId);
            var accountPresenceState = new PresenceState(accountName, (long)type, (long)EnuBuddyStatus.OFFLINE, accountId);
            this._storage.UpdatePresence(accountPresenceState, string.Empty, string.Empty, false, false);
        }

        /// <summary>
        /// AIM and NOVELL take every buddy the manager lists; other types keep only buddies in the
        /// same domain as the account, per ContactUtility. ToList materializes the names, so the
        /// offline sweep does not enumerate the manager again.
        /// </summary>
        private static IEnumerable<string> GetBuddiesFromBuddyManager(BuddyManager buddyManager, LibPurpleAccount account, BuddyType type)
        {
            if (type == BuddyType.AIM || type == BuddyType.NOVELL)
            {
                return
                    buddyManager.GetListBuddy().Select(item => item.Name).ToList();
            }
            return buddyManager.GetListBuddy().Where(item => ContactUtility.IsBuddyAndAccountInSameDomain(item.Name, account.Domain, account.AuthName)).Select(item => item.Name).ToList();
        }

        /// <summary>
        /// Both provider error callbacks only log. They do not change connection state or notify
        /// the GUI.
        /// </summary>
        private void _libpurple_NSSErrorCommunication(string message)
        {
            RLogger.Log(LogLevel.Error, message);
        }

        private void LibPurpleCoreError(Exception error)
        {
            RLogger.Log(LogLevel.Error, error);
        }

        /// <summary>
        /// Resolves a chat buddy through the store's resolver, passing the protocol's enum name as
        /// text.
        /// </summary>
        private ContactResolve ResolveBuddyID(string buddyId, ElleLia.Enums.EnumLibPurpleProtocol type)
        {
            return _storage.BuddyResolver.ResolveContactForChat(buddyId, type.ToString(), -1L);
        }

        /// <summary>
        /// Executes each reconnect command in the same order as LibPurpleConnectAccounts.
        /// </summary>
        public void ReconnectAll()
        {
            _xmppStatusCommands.ReconnectCommand.Execute();
            _novellStatusCommands.ReconnectCommand.Execute();
            _googleTalkStatusCommands.ReconnectCommand.Execute();
            _aimStatuCommand.ReconnectCommand.Execute();
            _icqStatuCommand.ReconnectCommand.Execute();
        }

        /// <summary>
        /// The per-protocol reconnects all follow one order: the provider disables that protocol's
        /// accounts, the factory removes the old accounts, then the factory reconnects. This method
        /// covers plain XMPP through the XMPP factory.
        /// </summary>
        public void ReconnectIM()
        {
            _libpurple.DisableaccountByProtocol(EnumLibPurpleProtocol.XMPP);
            _xmppStatusCommands.RemoveOldAccountsCommand.Execute();
            _xmppStatusCommands.ReconnectCommand.Execute();
        }

        public void ReconnectAIM()
        {
            _libpurple.DisableaccountByProtocol(EnumLibPurpleProtocol.AIM);
            _aimStatuCommand.RemoveOldAccountsCommand.Execute();
            _aimStatuCommand.ReconnectCommand.Execute();
        }

        /// <summary>
        /// Google Talk accounts are XMPP accounts in this class, so they are disabled through the
        /// dedicated DisableGoogleTalk call rather than by protocol.
        /// </summary>
        public void ReconnectGoogleTalk()
        {
            _libpurple.DisableGoogleTalk();
            _googleTalkStatusCommands.RemoveOldAccountsCommand.Execute();
            _googleTalkStatusCommands.ReconnectCommand.Execute();
        }
        /// <summary>
        /// Sends the same status through every protocol's change-presence command, in the connect
        /// order.
        /// </summary>
        public void ChangeAllStatus(EnuBuddyStatus imStatus)
        {
            _xmppStatusCommands.GetChangePresenceCommand(imStatus).Execute();
            _novellStatusCommands.GetChangePresenceCommand(imStatus).Execute();
            _googleTalkStatusCommands.GetChangePresenceCommand(imStatus).Execute();
            _aimStatuCommand.GetChangePresenceCommand(imStatus).Execute();
            _icqStatuCommand.GetChangePresenceCommand(imStatus).Execute();
        }

        public void ReconnectNovell()
        {
            _libpurple.DisableaccountByProtocol(EnumLibPurpleProtocol.Novell);
            _novellStatusCommands.RemoveOldAccountsCommand.Execute();
            _novellStatusCommands.ReconnectCommand.Execute();
        }
        public void ReconnectICQ()
        {
            _libpurple.DisableaccountByProtocol(EnumLibPurpleProtocol.ICQ);
            _icqStatuCommand.RemoveOldAccountsCommand.Execute();
            _icqStatuCommand.ReconnectCommand.Execute();
        }
        /// <summary>
        /// This and the remaining query methods delegate to the helper or the provider and need a
        /// completed Init.
        /// </summary>
        public LibPurpleAccount GetAccount(BuddyType buddyType, string buddy)
        {
            return _purpleHelper.GetAccount(buddyType, buddy);
        }
        public LibPurpleAccount GetResolveAccountFromDB(string accountId)
        {
            return _libpurple.GetResolveAccountFromDB(accountId);
        }

        public List<LibPurpleAccount> AccountsByProtocolIsConnected(EnumLibPurpleProtocol protocol)
        {
            return _libpurple.AccountsByProtocolIsConnected(protocol);
        }
        public LibPurpleAccount GetAccount(string login, string domain)
        {
            return _libpurple.GetAccount(login, domain);
        }
        public int GetActiveChat()
        {
            return _libpurple.GetActiveChat();
        }
        /// <summary>
        /// After the provider deletes the buddies, each account of that protocol gets those names
        /// set to OFFLINE in the presence map, since that update is keyed by account id. The buddy
        /// type comes from LibPurpleChat.GetTypeFromLibpurple.
        /// </summary>
        public void DeleteBuddies(IEnumerable<string> buddies, EnumLibPurpleProtocol protocol)
        {
            _libpurple.DeleteBuddies(buddies, protocol);
            var libPurpleAccounts = AccountsByProtocol(protocol);
            foreach (var libPurpleAccount in libPurpleAccounts)
            {
                AccountId accountId = GetAccounId(libPurpleAccount);
                this._storage.PresenceMap.UpdateBuddiesPresences(buddies, (long)LibPurpleChat.GetTypeFromLibpurple(protocol), (long)EnuBuddyStatus.OFFLINE,
                                                        accountId);
            }
        }
        public List<LibPurpleAccount> AccountsByProtocol(EnumLibPurpleProtocol protocol)
        {
            return _libpurple.AccountsByProtocol(protocol);
        }

        internal LibPurpleAccount GetGoogleTalkAccount()
        {
            return _libpurple.GetGoogleTalkAccount();
        }
        internal void UpdateChatPresence(EnumLibPurpleProtocol protocol, string account, EnuBuddyStatus currentPresence)
        {
            _libpurple.UpdateChatPresence(protocol, account, currentPresence);
        }
        internal void ShutDown()
        {
            _libpurple.Shutdown();
        }

        internal LibPurpleAccount GetAIMAccount()
        {
            return _libpurple.GetAIMAccount();
        }

        internal LibPurpleAccount GetICQAccount()
        {
            return _libpurple.GetICQAccount();
        }

    }
}
