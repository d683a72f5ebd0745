/*
 * The Lync provider: its accounts sign in through LyncWrapper's UCWA client; the wrapper's
 * connection, contact, invitation and message events come back as the provider's events and chats.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ElleLia.Enums;
using ElleLia.Providers;
using LyncWrapper;
using LyncWrapper.Args;
using LyncWrapper.Enums;

namespace CommunicationProviders.Providers.Lync
{
    public delegate void LyncConversationInviteHandler(LyncAccount account, LyncConversationInviteArgs args);

    public class LyncProvider : AbstractProvider
    {
        private readonly List<LyncAccount> _accounts = new List<LyncAccount>();
        private readonly Dictionary<string, LyncChat> _chats = new Dictionary<string, LyncChat>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, LyncBuddy> _buddies = new Dictionary<string, LyncBuddy>(StringComparer.OrdinalIgnoreCase);

        public LyncProvider()
            : base(EnuProtocols.Lync)
        {
            LyncWorker.ConnectionState += WorkerConnectionState;
            LyncWorker.ContactsLoaded += WorkerContactsLoaded;
            LyncWorker.ContactCnanged += WorkerContactChanged;
            LyncWorker.ConversationInvite += WorkerConversationInvite;
            LyncWorker.Message += WorkerMessage;
            Status = EnuProviderStatus.Inited;
        }

        public static LyncProvider GetInstance
        {
            get { return ProviderFactory.LyncProvider; }
        }

        public event NetworkStatusChanged ChangedNetworkStatus = delegate { };
        public event AccountPresenceChanged PresenceChanged = delegate { };
        public event BuddyChanged BuddyChange = delegate { };
        public event LyncConversationInviteHandler ConversationInvite = delegate { };
        public event NewChat NewChat = delegate { };

        /// <summary>The profile's sign-in for an account type; the GUI hands it in.</summary>
        public Func<LyncAccountType, LyncSignIn> GetSignIn { get; set; }

        public override object ClientClass
        {
            get { return null; }
        }

        public override void Init(bool debug)
        {
        }

        public override void Shutdown()
        {
            DisableAllAccounts();
            Status = EnuProviderStatus.Shutdown;
        }

        #region Accounts

        public LyncAccount CreateLyncAccount(LyncAccountType type)
        {
            var signIn = GetSignIn == null ? null : GetSignIn(type);
            if (signIn == null)
            {
                throw new InvalidOperationException("No Lync account in the profile");
            }
            var account = GetLyncAccountByType(type);
            if (account != null && string.Equals(account.AuthName, signIn.UserId, StringComparison.OrdinalIgnoreCase)
                && account.Password == signIn.Password)
            {
                return account;
            }
            if (account != null)
            {
                account.Disable();
                _accounts.Remove(account);
            }
            return CreateAccount(signIn.UserId, signIn.Password, signIn.Server, signIn.ExternalDomain, type == LyncAccountType.LyncOnline);
        }

        public LyncAccount CreateAccount(string userId, string password, string host, string externalDomain, bool isLyncOnline)
        {
            var account = new LyncAccount(isLyncOnline ? LyncAccountType.LyncOnline : LyncAccountType.Lync,
                LyncWorker.CreateAccount(userId, password, host, externalDomain ?? string.Empty, isLyncOnline));
            _accounts.Add(account);
            return account;
        }

        public LyncAccount GetAccountById(string userId)
        {
            return _accounts.FirstOrDefault(a => string.Equals(a.AuthName, userId, StringComparison.OrdinalIgnoreCase));
        }

        public List<LyncAccount> GetListAccounts()
        {
            return _accounts.ToList();
        }

        public void DisableAllAccounts()
        {
            foreach (var account in _accounts)
            {
                account.Disable();
            }
        }

        public void DeleteAccount(LyncAccount account)
        {
            account.Disable();
            _accounts.Remove(account);
        }

        public LyncAccount GetLyncAccountByType(LyncAccountType type)
        {
            return _accounts.FirstOrDefault(a => a.AccountType == type);
        }

        public LyncAccount GetAccount()
        {
            return _accounts.FirstOrDefault(a => a.Connected) ?? _accounts.FirstOrDefault();
        }

        private LyncAccount Find(object sender)
        {
            return _accounts.FirstOrDefault(a => a.Account == sender);
        }

        private void WorkerConnectionState(object sender, NetworkConnectionArgs e)
        {
            var account = Find(sender);
            if (account == null)
            {
                return;
            }
            var status = e.State == ConnectionState.Connected ? ConnectionsStatusAccount.Connected : ConnectionsStatusAccount.Disconnected;
            Status = _accounts.Any(a => a.Connected) ? EnuProviderStatus.Connected : EnuProviderStatus.Inited;
            ChangedNetworkStatus(account, new NetworkConnectionStateArgs(status, e.Reason, e.HasError ? 1 : 0));
            PresenceChanged(account, account.Status);
        }

        #endregion

        #region Buddies

        internal EnuBuddyStatus GetBuddyPresence(string address)
        {
            LyncBuddy buddy;
            return _buddies.TryGetValue(TrimScheme(address), out buddy) ? buddy.Presence : EnuBuddyStatus.OFFLINE;
        }

        private void WorkerContactsLoaded(object sender, ContactsLoadedArgs e)
        {
            foreach (var contact in e.Contacts)
            {
                WorkerContactChanged(sender, new ContactChangedArgs(contact));
            }
        }

        private void WorkerContactChanged(object sender, ContactChangedArgs e)
        {
            var account = Find(sender);
            if (account == null)
            {
                return;
            }
            var buddy = new LyncBuddy(e.Contact);
            var known = _buddies.ContainsKey(buddy.Name);
            _buddies[buddy.Name] = buddy;
            BuddyChange(account, new BuddyChangedArgs(buddy, known ? BuddyState.Created : BuddyState.DontContain));
            LyncChat chat;
            if (_chats.TryGetValue(buddy.Name, out chat))
            {
                chat.PresenceChangedHandler(buddy.Presence, buddy.Name);
            }
        }

        internal static string TrimScheme(string address)
        {
            address = address ?? string.Empty;
            return address.StartsWith("sip:", StringComparison.OrdinalIgnoreCase) ? address.Substring(4) : address;
        }

        #endregion

        #region Chats

        public void CreateChat(string buddy, string message, long contactId, bool isGroupChat)
        {
            var chat = GetOrCreateChat(TrimScheme(buddy), contactId);
            if (chat != null && !string.IsNullOrEmpty(message))
            {
                chat.SendMessage(message);
            }
        }

        public void IntentToCreateChat(string buddy, LyncAccount account, bool isGroupChat)
        {
            LyncChat chat;
            if (_chats.TryGetValue(TrimScheme(buddy), out chat))
            {
                chat.Account = account;
            }
        }

        public bool ChatIsExist(string buddy)
        {
            return _chats.ContainsKey(TrimScheme(buddy));
        }

        public void ActiveChat(string buddy)
        {
            LyncChat chat;
            if (_chats.TryGetValue(TrimScheme(buddy), out chat))
            {
                chat.Active();
            }
        }

        internal void CloseChat(string buddy)
        {
            _chats.Remove(TrimScheme(buddy));
        }

        private LyncChat GetOrCreateChat(string buddy, long contactId)
        {
            LyncChat chat;
            if (_chats.TryGetValue(buddy, out chat))
            {
                return chat;
            }
            var account = GetAccount();
            if (account == null)
            {
                return null;
            }
            chat = new LyncChat(this, account, buddy, contactId);
            _chats[buddy] = chat;
            NewChat(chat);
            return chat;
        }

        private void WorkerConversationInvite(object sender, LyncConversationInviteArgs e)
        {
            var account = Find(sender);
            if (account != null)
            {
                ConversationInvite(account, e);
            }
        }

        private void WorkerMessage(object sender, MessageArgs e)
        {
            if (Find(sender) == null || e.Conversation == null)
            {
                return;
            }
            var chat = GetOrCreateChat(TrimScheme(e.Conversation.RemoteAddress), -1);
            if (chat == null)
            {
                return;
            }
            chat.Conversation = e.Conversation;
            switch (e.MessageType)
            {
                case MessageType.Incoming:
                    chat.IsIncoming = true;
                    chat.Receive(e.Message, e.Date);
                    break;
                case MessageType.System:
                    chat.SystemMessageHandler(e.Message, e.Date);
                    break;
            }
        }

        #endregion
    }
}
