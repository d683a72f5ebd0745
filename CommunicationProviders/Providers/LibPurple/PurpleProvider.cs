/*
 * The provider of the libpurple networks. It starts and stops the libpurple core, keeps the
 * accounts made through it, and turns libpurple's callbacks into the client's events: connection
 * changes, account and buddy presence, buddy lists, new conversations and their messages (saved to
 * history through each chat). The GUI may route the conversation callbacks through its own thread
 * by the invoker delegates; without them they are handled at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommunicationProviders.EventsHandling;
using CommunicationProviders.FileTransfer;
using CommunicationProviders.MultiGroupChat;
using ElleLia.Enums;
using ElleLia.Providers;
using LibPurpleObject;

namespace CommunicationProviders.Providers.LibPurple
{
    public class PurpleProvider : AbstractProvider
    {
        private readonly List<LibPurpleAccount> _accounts = new List<LibPurpleAccount>();
        private readonly List<LibPurpleChat> _chats = new List<LibPurpleChat>();
        private readonly List<LibPurpleFileTransfer> _transfers = new List<LibPurpleFileTransfer>();
        private bool _wired;

        public PurpleProvider()
            : base(EnuProtocols.LibPurple)
        {
        }

        public event LogNSSError NssErrorCommunication = delegate { };

        public event InitError LibPurpleCoreError = delegate { };

        public event NetworkStatusChanged ChangedNetworkStatus = delegate { };

        public event AccountPresenceChanged PresenceChanged = delegate { };

        public event EventHandlerContactOnline AccountConnected = delegate { };

        public event BuddyChanged BuddyChange = delegate { };

        public CheckInvoke IsInvoke { get; set; } = () => false;

        public PurpleConversation.DNewChat CreateNewChatInvoke { get; set; }

        public IncomingMessageInvoker SendMessage { get; set; }

        public PurpleConversation.DWriteSyatemMessage SendSystemMessage { get; set; }

        public PurpleConversation.DPresenceChanged ConversationBuddyPresenceChanged { get; set; }

        public ResolveBuddyId ResolveBuddyIDFromContactList { get; set; }

        public ShowMessageInvoker RequestShowMesssage { get; set; }

        public AccountIdResolver GettingAccountId { get; set; }

        public override object ClientClass
        {
            get { return null; }
        }

        public List<LibPurpleAccount> Accounts
        {
            get { lock (_accounts) { return _accounts.ToList(); } }
        }

        #region domains

        public static bool AccountIsGoogleTalk(LibPurpleAccount account)
        {
            return IsDomain(account, "gmail.com") || IsDomain(account, "googlemail.com");
        }

        public static bool AccountIsGoogle(LibPurpleAccount account)
        {
            return AccountIsGoogleTalk(account) || IsDomain(account, "public.talk.google.com");
        }

        public static bool AccountIsVKontakte(LibPurpleAccount account)
        {
            return IsDomain(account, "vk.com");
        }

        public static bool AccountIsFacebook(LibPurpleAccount account)
        {
            return IsDomain(account, "chat.facebook.com");
        }

        private static bool IsDomain(LibPurpleAccount account, string domain)
        {
            var accountDomain = account == null ? null : account.Domain;
            return !string.IsNullOrEmpty(accountDomain)
                   && (accountDomain.Equals(domain, StringComparison.OrdinalIgnoreCase)
                       || accountDomain.EndsWith("." + domain, StringComparison.OrdinalIgnoreCase));
        }

        private static bool IsDomainPart(LibPurpleAccount account, string part)
        {
            return account.Domain != null && account.Domain.IndexOf(part, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        private static bool IsGroupWise(LibPurpleAccount account)
        {
            return IsDomainPart(account, "groupwise");
        }

        private static bool IsMsExchange(LibPurpleAccount account)
        {
            return IsDomainPart(account, "exchange") || IsDomain(account, "outlook.com");
        }

        private static bool IsSalesForce(LibPurpleAccount account)
        {
            return IsDomain(account, "salesforce.com");
        }

        private static bool IsPlainXmpp(LibPurpleAccount account)
        {
            return !AccountIsGoogle(account) && !AccountIsFacebook(account) && !AccountIsVKontakte(account)
                   && !IsGroupWise(account) && !IsMsExchange(account) && !IsSalesForce(account);
        }

        #endregion

        #region life cycle

        /// <summary>Starts the core; a core that can't start is reported as its error and a failed start.</summary>
        public override void Init(bool debug)
        {
            Status = EnuProviderStatus.Initializing;
            try
            {
                Wire();
                PurpleCore.Init(debug);
            }
            catch (Exception ex)
            {
                Status = EnuProviderStatus.Shutdown;
                LibPurpleCoreError(ex);
                RaiseCoreInitComplite(InitializationState.Error);
            }
        }

        /// <summary>Disconnects the accounts and stops the core, if it was started.</summary>
        public override void Shutdown()
        {
            if (Status == EnuProviderStatus.Shutdown)
            {
                return;
            }
            Status = EnuProviderStatus.ShuttingDown;
            foreach (var account in Accounts)
            {
                account.NeedReconnect = false;
                account.Disable();
            }
            PurpleCore.Quit();
            Status = EnuProviderStatus.Shutdown;
        }

        private void Wire()
        {
            if (_wired)
            {
                return;
            }
            PurpleCore.CoreInitComplite += () =>
            {
                // the typing signals exist once the core has set its conversations up
                var typing = PurpleCore.GetPurpleCoreUiOps.GetPurpleConvresationUiOps.Typing;
                typing.StartingTyping += (s, e) => OnTyping(e, NotifyTypingMessageType.Writing);
                typing.EndTyping += (s, e) => OnTyping(e, NotifyTypingMessageType.Unknown);
                Status = EnuProviderStatus.Inited;
                RaiseCoreInitComplite(InitializationState.Successful);
            };
            PurpleCore.CoreInitError += ex =>
            {
                Status = EnuProviderStatus.Shutdown;
                LibPurpleCoreError(ex);
                RaiseCoreInitComplite(InitializationState.Error);
            };
            PurpleCore.LogNSS += message => NssErrorCommunication(message);

            var ui = PurpleCore.GetPurpleCoreUiOps;
            var connection = ui.GetPurpleConnectionUiOps;
            connection.EvConnected = OnConnected;
            connection.EvDisconnected = OnDisconnected;
            connection.NetworkConnected = () => OnNetwork(true);
            connection.NetworkDisconnected = () => OnNetwork(false);

            ui.GetPurpleAccountUiOps.EventAccountPresenceChanged = OnAccountPresence;

            var buddies = ui.GetPurpleBuddyPovider;
            buddies.EventBuddyOn = OnBuddy;
            buddies.EventBuddyUpdate = OnBuddy;
            buddies.EventBuddyOff = OnBuddy;
            buddies.EventBuddyRemove = OnBuddyRemoved;

            var conversations = ui.GetPurpleConvresationUiOps;
            conversations.NewChat = chat => (CreateNewChatInvoke ?? NewChat)(chat);
            conversations.WriteMessage = (chat, message, time, flag) =>
            {
                if (SendMessage != null)
                {
                    SendMessage(chat, message, time, flag);
                }
                else
                {
                    WriteChat(chat, message, time, flag);
                }
            };
            conversations.WriteSystemMessage = (chat, message, time) => (SendSystemMessage ?? WriteSystemMessage)(chat, message, time);
            conversations.PresenceChanged = (chat, buddy) => (ConversationBuddyPresenceChanged ?? ConversationBuddyChanged)(chat, buddy);
            conversations.DestroyChat = OnChatDestroyed;

            ui.GetFileTransfer.TransferChanged = OnTransfer;
            ui.GetRequest.Message = message =>
            {
                if (RequestShowMesssage != null)
                {
                    RequestShowMesssage(string.Empty, message);
                }
            };
            ui.GetRequest.OnFileTransferRequest += request =>
                FileTransferManager.Instance.OnRequest(new LibPurpleRequestFileTransfer(request));
            ui.GetRequest.OnChoiceResourceForTransfer += choice => FileTransferManager.Instance.OnChoiceFields(new LibPurpleChoiceField(choice));
            _wired = true;
        }

        #endregion

        #region accounts

        public LibPurpleAccount CreateAccount(string userId, string password, string host, int port, EnumLibPurpleProtocol protocol)
        {
            var account = new LibPurpleAccount(userId, password, host, port, string.Empty, protocol);
            lock (_accounts)
            {
                _accounts.Add(account);
            }
            return account;
        }

        public void DeleteAccount(LibPurpleAccount account)
        {
            account.NeedReconnect = false;
            account.Disable();
            if (account.GetLibPurpleAccount != null)
            {
                PurpleCore.DeleateAccount(account.GetLibPurpleAccount);
            }
            lock (_accounts)
            {
                _accounts.Remove(account);
            }
        }

        public List<LibPurpleAccount> AccountsByProtocol(EnumLibPurpleProtocol protocol)
        {
            return Accounts.Where(a => a.LibPurpleProtocol == protocol).ToList();
        }

        public List<LibPurpleAccount> AccountsByProtocolIsConnected(EnumLibPurpleProtocol protocol)
        {
            return AccountsByProtocol(protocol).Where(a => a.IsConnected).ToList();
        }

        public LibPurpleAccount GetAccount(string login, string domain)
        {
            return Accounts.FirstOrDefault(a =>
                string.Equals(a.AuthName, login, StringComparison.OrdinalIgnoreCase)
                && (string.IsNullOrEmpty(domain) || string.Equals(a.Domain, domain, StringComparison.OrdinalIgnoreCase)));
        }

        /// <summary>The account whose id (as the profile writes it: user@host:port) is given.</summary>
        public LibPurpleAccount GetResolveAccountFromDB(string accountId)
        {
            if (GettingAccountId == null)
            {
                return null;
            }
            return Accounts.FirstOrDefault(a => string.Equals(GettingAccountId(a.AuthName, a.Domain, a.Port), accountId,
                StringComparison.OrdinalIgnoreCase));
        }

        private LibPurpleAccount Xmpp(Func<LibPurpleAccount, bool> kind)
        {
            return AccountsByProtocol(EnumLibPurpleProtocol.XMPP).FirstOrDefault(kind);
        }

        public LibPurpleAccount GetXmppAccount() { return Xmpp(IsPlainXmpp); }

        public LibPurpleAccount GetGoogleTalkAccount() { return Xmpp(AccountIsGoogle); }

        public LibPurpleAccount GetGroupWiseAccount() { return Xmpp(IsGroupWise); }

        public LibPurpleAccount GetMsExchangeAccount() { return Xmpp(IsMsExchange); }

        public LibPurpleAccount GetSalesForceAccount() { return Xmpp(IsSalesForce); }

        public LibPurpleAccount GetNovellAccount() { return AccountsByProtocol(EnumLibPurpleProtocol.Novell).FirstOrDefault(); }

        public LibPurpleAccount GetAIMAccount() { return AccountsByProtocol(EnumLibPurpleProtocol.AIM).FirstOrDefault(); }

        public LibPurpleAccount GetICQAccount() { return AccountsByProtocol(EnumLibPurpleProtocol.ICQ).FirstOrDefault(); }

        private static void Disable(IEnumerable<LibPurpleAccount> accounts)
        {
            foreach (var account in accounts)
            {
                account.NeedReconnect = false;
                account.Disable();
            }
        }

        public void DisableaccountByProtocol(EnumLibPurpleProtocol protocol) { Disable(AccountsByProtocol(protocol)); }

        public void DisableGoogleTalk() { Disable(AccountsByProtocol(EnumLibPurpleProtocol.XMPP).Where(AccountIsGoogle)); }

        public void DisableGroupWise() { Disable(AccountsByProtocol(EnumLibPurpleProtocol.XMPP).Where(IsGroupWise)); }

        public void DisableMsExchange() { Disable(AccountsByProtocol(EnumLibPurpleProtocol.XMPP).Where(IsMsExchange)); }

        public void DisableSalesForce() { Disable(AccountsByProtocol(EnumLibPurpleProtocol.XMPP).Where(IsSalesForce)); }

        public void DisableNovell() { DisableaccountByProtocol(EnumLibPurpleProtocol.Novell); }

        /// <summary>Removes the buddies from the server lists of all accounts of the protocol.</summary>
        public void DeleteBuddies(IEnumerable<string> buddies, EnumLibPurpleProtocol protocol)
        {
            var provider = PurpleCore.GetPurpleCoreUiOps.GetPurpleBuddyPovider;
            foreach (var account in AccountsByProtocolIsConnected(protocol))
            {
                foreach (var name in buddies)
                {
                    var handle = provider.FindBuddy(account.GetLibPurpleAccount, name).Handle();
                    if (handle != IntPtr.Zero)
                    {
                        provider.DeleteBuddyFromAccount(handle);
                    }
                    account.BuddyManager.Remove(name);
                }
            }
        }

        private LibPurpleAccount FindAccount(PurpleAccountImpl account)
        {
            return Accounts.FirstOrDefault(a => a.Owns(account));
        }

        private void OnConnected(PurpleAccountImpl impl)
        {
            var account = FindAccount(impl);
            if (account == null)
            {
                return;
            }
            account.LastError = null;
            account.NetworkDisconnected = false;
            ChangedNetworkStatus(account, new NetworkConnectionStateArgs(ConnectionsStatusAccount.Connected, string.Empty, 0));
            AccountConnected(GettingAccountId != null
                ? GettingAccountId(account.AuthName, account.Domain, account.Port)
                : account.GetFullXMPPId(account.AuthName, account.Domain));
        }

        private void OnDisconnected(PurpleAccountImpl impl, int reason, string text)
        {
            var account = FindAccount(impl);
            if (account == null)
            {
                return;
            }
            account.LastError = text;
            account.BuddyManager.Clear();
            ChangedNetworkStatus(account, new NetworkConnectionStateArgs(ConnectionsStatusAccount.Disconnected, text, reason));
        }

        private void OnNetwork(bool connected)
        {
            foreach (var account in Accounts)
            {
                account.NetworkDisconnected = !connected;
                ChangedNetworkStatus(account, new NetworkConnectionStateArgs(
                    connected ? ConnectionsStatusAccount.NetworkConnected : ConnectionsStatusAccount.NetworkDisconnected,
                    string.Empty, 0));
            }
        }

        private void OnAccountPresence(PurpleAccountImpl impl, PurpleStatusPrimitive oldStatus, PurpleStatusPrimitive newStatus)
        {
            var account = FindAccount(impl);
            if (account != null)
            {
                PresenceChanged(account, StatusConverter.ToBuddyStatus(newStatus));
            }
        }

        private void OnBuddy(PurpleBuddy buddy)
        {
            var account = FindAccount(buddy.Account);
            if (account == null || string.IsNullOrEmpty(buddy.Name))
            {
                return;
            }
            var item = account.BuddyManager.Update(buddy);
            BuddyChange(account, new BuddyChangedArgs(item, BuddyState.Created));
        }

        private void OnBuddyRemoved(PurpleBuddy buddy)
        {
            var account = FindAccount(buddy.Account);
            if (account == null)
            {
                return;
            }
            account.BuddyManager.Remove(buddy.Name);
            BuddyChange(account, new BuddyChangedArgs(new LibpurpleBuddy(buddy), BuddyState.DontContain));
        }

        #endregion

        #region chats

        private LibPurpleChat FindChat(PurpleConversationChat conversation)
        {
            lock (_chats)
            {
                return _chats.FirstOrDefault(c => c.Conversation.CurrentObject == conversation.CurrentObject);
            }
        }

        private LibPurpleChat FindChat(string remoteName, LibPurpleAccount account)
        {
            lock (_chats)
            {
                return _chats.FirstOrDefault(c => c.Account == account
                    && string.Equals(c.RemoteAddress, remoteName, StringComparison.OrdinalIgnoreCase));
            }
        }

        /// <summary>A conversation libpurple opened (ours or the buddy's): made a chat and handed to the GUI.</summary>
        public void NewChat(PurpleConversationChat conversation)
        {
            var account = FindAccount(conversation.Account);
            if (account == null || FindChat(conversation) != null)
            {
                return;
            }
            var chat = new LibPurpleChat(History, account, conversation);
            chat.ChatType = conversation.IsIncoming ? ChatType.IncomingSimpleChat
                : conversation.ChatType == ChatType.GroupChat ? ChatType.GroupChat : ChatType.OutgoingSimpleChat;
            if (ResolveBuddyIDFromContactList != null)
            {
                var contact = ResolveBuddyIDFromContactList(conversation.Name, account.LibPurpleProtocol);
                if (contact != null)
                {
                    chat.ContactId = contact.ContactId;
                    if (!string.IsNullOrEmpty(contact.DisplayName))
                    {
                        chat.RemoteName = contact.DisplayName;
                    }
                }
            }
            lock (_chats)
            {
                _chats.Add(chat);
            }
            chat.OnChatClose += (s, c) => { lock (_chats) { _chats.Remove(chat); } };
            GroupChatManager.Instance.OnNewChat(chat);
        }

        /// <summary>Text libpurple wrote into a conversation; false when no chat holds it.</summary>
        public bool WriteChat(PurpleConversationChat conversation, string message, DateTime time, PurpleMessageFlags flag)
        {
            var chat = FindChat(conversation);
            if (chat == null)
            {
                NewChat(conversation);
                chat = FindChat(conversation);
            }
            if (chat == null)
            {
                return false;
            }
            chat.Write(message, time, flag);
            return true;
        }

        public void WriteSystemMessage(PurpleConversationChat conversation, string message, DateTime time)
        {
            var chat = FindChat(conversation);
            if (chat != null)
            {
                chat.SystemMessageHandler(message, time);
            }
        }

        public void ConversationBuddyChanged(PurpleConversationChat conversation, PurpleBuddy buddy)
        {
            var chat = FindChat(conversation);
            if (chat != null)
            {
                chat.PresenceChangedHandler(StatusConverter.ToBuddyStatus(buddy.GetPresence), buddy.Name);
            }
        }

        /// <summary>Our own account's presence changed: its chats show it.</summary>
        public void UpdateChatPresence(EnumLibPurpleProtocol protocol, string accountName, EnuBuddyStatus presence)
        {
            List<LibPurpleChat> chats;
            lock (_chats)
            {
                chats = _chats.Where(c => ((LibPurpleAccount)c.Account).LibPurpleProtocol == protocol
                    && c.Account.GetLibPurpleAccountName() == accountName).ToList();
            }
            foreach (var chat in chats)
            {
                chat.UpdateSession();
            }
        }

        public bool IsAnyChatExist(string remoteName, LibPurpleAccount account)
        {
            return FindChat(remoteName, account) != null;
        }

        /// <summary>The chat exists already: to a group chat it joins the group, otherwise it is shown.</summary>
        public void IntentToCreateChat(string remoteName, LibPurpleAccount account, bool isGroupChat)
        {
            var chat = FindChat(remoteName, account);
            if (chat == null)
            {
                account.CreateChat(remoteName, string.Empty, isGroupChat);
                return;
            }
            if (isGroupChat)
            {
                chat.ChatType = ChatType.GroupChat;
                GroupChatManager.Instance.OnNewChat(chat);
            }
            else
            {
                chat.Active();
            }
        }

        public void ActiveChat(string remoteName, LibPurpleAccount account)
        {
            var chat = FindChat(remoteName, account);
            if (chat != null)
            {
                chat.Active();
            }
        }

        public int GetActiveChat()
        {
            lock (_chats)
            {
                return _chats.Count;
            }
        }

        private void OnChatDestroyed(PurpleConversationChat conversation)
        {
            var chat = FindChat(conversation);
            if (chat != null)
            {
                chat.Closed();
            }
        }

        private void OnTyping(Delegates.TypingStateArgs e, NotifyTypingMessageType state)
        {
            var account = FindAccount(e.Account);
            var chat = account == null ? null : FindChat(e.Name, account);
            if (chat != null)
            {
                chat.Typing(state);
            }
        }

        private void OnTransfer(PurpleXfer xfer)
        {
            LibPurpleFileTransfer transfer;
            lock (_transfers)
            {
                transfer = _transfers.FirstOrDefault(t => t.Xfer.Equals(xfer));
                if (transfer == null)
                {
                    var account = FindAccount(xfer.GetAccount);
                    transfer = new LibPurpleFileTransfer(xfer,
                        LibPurpleChat.GetTypeFromLibpurple(account == null ? EnumLibPurpleProtocol.XMPP : account.LibPurpleProtocol));
                    _transfers.Add(transfer);
                    transfer.FileTransferComplited += (s, e) => { lock (_transfers) { _transfers.Remove(transfer); } };
                }
                else
                {
                    transfer.Update(xfer);
                    return;
                }
            }
            FileTransferManager.Instance.AddTransfer(transfer);
        }

        #endregion
    }

    internal static class AccountNameExtension
    {
        public static string GetLibPurpleAccountName(this AbstractAccount account)
        {
            var purple = account as LibPurpleAccount;
            return purple == null || purple.GetLibPurpleAccount == null
                ? null
                : purple.GetLibPurpleAccount.AccountInfo.UserName;
        }
    }
}
