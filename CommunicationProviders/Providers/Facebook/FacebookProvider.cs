/*
 * The Facebook provider: its account signs in through the program's Facebook manager
 * (ElleLia's IFacebookManager, handed in as Manager). The manager carries no chat messages, so
 * a Facebook chat keeps its window and history only.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommunicationProviders.Providers.Skype;
using ElleLia.Enums;
using ElleLia.Providers;
using ElleLia.SocialMedia.Facebook;

namespace CommunicationProviders.Providers.Facebook
{
    public class FacebookProvider : AbstractProvider
    {
        private readonly List<FacebookAccount> _accounts = new List<FacebookAccount>();
        private readonly Dictionary<string, FacebookChat> _chats = new Dictionary<string, FacebookChat>(StringComparer.OrdinalIgnoreCase);

        public FacebookProvider()
            : base(EnuProtocols.Facebook)
        {
        }

        public static FacebookProvider GetInstance
        {
            get { return ProviderFactory.FacebookProvider; }
        }

        public event NewChat NewChat = delegate { };

        /// <summary>An account signed in or out; the sender is the account.</summary>
        public event EventHandler<FbStatusConnectionChangedArgs> FbConnectionStatusChanged = delegate { };

        /// <summary>The program's Facebook manager.</summary>
        public IFacebookManager Manager { get; set; }

        public override object ClientClass
        {
            get { return Manager; }
        }

        public override void Init(bool debug)
        {
        }

        public override void Shutdown()
        {
            foreach (var account in _accounts)
            {
                account.LogOut();
            }
        }

        public FacebookAccount CreateFacebookAccount(string userId, string token)
        {
            var account = GetFacebookAccount(userId);
            if (account == null)
            {
                account = new FacebookAccount(this, userId, token);
                _accounts.Add(account);
            }
            account.SetToken(token);
            return account;
        }

        /// <summary>The account of the user; with an empty user, the first account.</summary>
        public FacebookAccount GetFacebookAccount(string userId)
        {
            return string.IsNullOrEmpty(userId)
                ? _accounts.FirstOrDefault()
                : _accounts.FirstOrDefault(a => string.Equals(a.AuthName, userId, StringComparison.OrdinalIgnoreCase));
        }

        public void CreateChat(FacebookAccount account, string displayName, string recipientId, bool isIncoming, long contactId, bool isGroupChat)
        {
            if (ChatIsExist(recipientId, account))
            {
                return;
            }
            var chat = new FacebookChat(this, account, recipientId, displayName, contactId) { IsIncoming = isIncoming };
            _chats[recipientId] = chat;
            NewChat(chat);
        }

        public bool ChatIsExist(string recipientId, FacebookAccount account)
        {
            FacebookChat chat;
            return _chats.TryGetValue(recipientId, out chat) && chat.Account == account;
        }

        public void ActiveChat(string recipientId, FacebookAccount account)
        {
            FacebookChat chat;
            if (_chats.TryGetValue(recipientId, out chat) && chat.Account == account)
            {
                chat.Active();
            }
        }

        internal void CloseChat(string recipientId)
        {
            _chats.Remove(recipientId);
        }

        internal void OnConnectionStatusChanged(FacebookAccount account, string error)
        {
            FbConnectionStatusChanged(account, new FbStatusConnectionChangedArgs(account.Connected, error));
        }
    }

    public class FbStatusConnectionChangedArgs : EventArgs
    {
        public FbStatusConnectionChangedArgs(bool connectionStatus, string errorConnection)
        {
            ConnectionStatus = connectionStatus;
            ErrorConnection = errorConnection;
        }

        public bool ConnectionStatus { get; private set; }

        public string ErrorConnection { get; private set; }
    }

    public class FacebookAccount : AbstractAccount
    {
        private readonly FacebookProvider _provider;

        internal FacebookAccount(FacebookProvider provider, string userId, string token)
            : base(EnuProtocols.Facebook, userId, token, "facebook.com", 0, userId)
        {
            _provider = provider;
        }

        /// <summary>Takes the token the account signs in with from then on.</summary>
        internal void SetToken(string token)
        {
            Password = token;
        }

        public bool Connected
        {
            get { return _provider.Manager != null && _provider.Manager.Connected; }
        }

        public string Username
        {
            get { return Connected ? _provider.Manager.Username : AuthName; }
        }

        public new string DisplayName
        {
            get { return Connected ? _provider.Manager.DisplayName : base.DisplayName; }
        }

        public override string ProtocolName
        {
            get { return "Facebook"; }
        }

        public override EnuBuddyStatus Status
        {
            get { return Connected ? EnuBuddyStatus.ONLINE : EnuBuddyStatus.OFFLINE; }
            set { }
        }

        /// <summary>Signs in with the account's token.</summary>
        public void Login()
        {
            if (_provider.Manager == null)
            {
                throw new InvalidOperationException("No Facebook manager");
            }
            try
            {
                _provider.Manager.Login(Password);
            }
            catch (Exception ex)
            {
                _provider.OnConnectionStatusChanged(this, ex.Message);
                throw;
            }
            _provider.OnConnectionStatusChanged(this, null);
        }

        public void LogOut()
        {
            if (Connected)
            {
                _provider.Manager.Logout();
                _provider.OnConnectionStatusChanged(this, null);
            }
        }
    }

    public class FacebookChat : BaseChat
    {
        private readonly FacebookProvider _provider;

        internal FacebookChat(FacebookProvider provider, FacebookAccount account, string recipientId, string displayName, long contactId)
            : base(provider.History)
        {
            _provider = provider;
            Account = account;
            AccountName = account.AuthName;
            AccountDomain = account.Domain;
            RemoteAddress = recipientId;
            RemoteName = displayName;
            ContactId = contactId;
            IncomingTypingState = new SilentTyping();
            OutgoingTypeState = new SilentTyping();
        }

        public override EnuBuddyStatus OnlineStatus
        {
            get { return EnuBuddyStatus.OFFLINE; }
        }

        public override BaseTyping IncomingTypingState { get; protected set; }

        public override BaseTyping OutgoingTypeState { get; protected set; }

        public override BuddyType Type
        {
            get { return BuddyType.Facebook; }
        }

        public override bool CanSendFiles
        {
            get { return false; }
        }

        public override bool IsPrepared
        {
            get { return ((FacebookAccount)Account).Connected; }
        }

        protected override void CloseSessionByProvider()
        {
            _provider.CloseChat(RemoteAddress);
        }

        protected override bool SendMessageByProtocol(string message)
        {
            return false;
        }

        public override void UpdateSession()
        {
        }

        public override string GetAccointId()
        {
            return AccountName;
        }

        public override bool SendWithWaitingPrepare(string message)
        {
            return SendMessage(message);
        }
    }
}
