/*
 * The Skype provider: it attaches to the Skype client and serves its account, buddies and their
 * authorization requests, chats and calls to the GUI.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommunicationProviders.Interfaces;
using CommunicationProviders.Tools;
using ElleLia.Enums;
using ElleLia.Providers;

namespace CommunicationProviders.Providers.Skype
{
    public class SkypeProvider : AbstractProvider
    {
        private readonly List<SkypeAccount> _accounts = new List<SkypeAccount>();
        private readonly Dictionary<string, SkypeChat> _chats = new Dictionary<string, SkypeChat>(StringComparer.OrdinalIgnoreCase);

        public SkypeProvider()
            : base(EnuProtocols.SkypeBoth)
        {
            CallList = new Dictionary<SkypeClient.Call, SkypeCall>();
            CallManager = new SkypeCallManager(this);
        }

        public event EventHandler<SkypeEventArgs> AddNotAuthorizedBuddy = delegate { };
        public event EventHandler<SkypeEventArgs> RemoveNotAuthorizedBuddy = delegate { };
        public event BuddyChanged BuddyChange = delegate { };
        public event NewChat NewChat = delegate { };
        public event CallEventDelegate CreatingCall = delegate { };
        public event EventsHandling.EventHandlerContactOnline AccountConnected = delegate { };
        public event NetworkStatusChanged ChangedNetworkStatus = delegate { };
        public event AccountPresenceChanged PresenceChanged = delegate { };
        public event EventHandler<SkypeEventArgs> ChangeDisplayName = delegate { };
        public event CallEventDelegate OnIncomingCall = delegate { };
        public event CallEventDelegate EventCallMissed = delegate { };
        public event Action<object, string> CallStatusChanged = delegate { };

        internal SkypeClient.Client Client { get; private set; }

        public override object ClientClass
        {
            get { return Client; }
        }

        public SkypeSettings Settings { get; private set; }

        public Dictionary<SkypeClient.Call, SkypeCall> CallList { get; private set; }

        public SkypeCallManager CallManager { get; private set; }

        public List<SkypeAccount> GetListAccounts
        {
            get { return _accounts; }
        }

        public int ChatsCount
        {
            get { return _chats.Count; }
        }

        public override void Init(bool debug)
        {
            if (Client != null)
            {
                return;
            }
            Client = new SkypeClient.Client();
            Settings = new SkypeSettings(Client);
            Client.StatusChanged += ClientStatusChanged;
            Client.ContactChanged += ClientContactChanged;
            Client.AuthorizationRequested += ClientAuthorizationRequested;
            Client.MessageReceived += ClientMessageReceived;
            Client.CallStatusChanged += ClientCallStatusChanged;
            Status = EnuProviderStatus.Connected;
            RaiseCoreInitComplite(InitializationState.Successful);
        }

        public override void Shutdown()
        {
            if (Client == null)
            {
                return;
            }
            CallManager.DestroyAllCalls();
            DisableAllAccounts();
            Client = null;
            Status = EnuProviderStatus.Shutdown;
        }

        #region Accounts

        public SkypeAccount CreateAccount(string userId, string password, string domain)
        {
            var account = GetAccount(userId);
            if (account == null)
            {
                account = new SkypeAccount(userId, password, Client);
                _accounts.Add(account);
            }
            if (!account.IsConnected)
            {
                account.Loging();
            }
            return account;
        }

        public SkypeAccount GetAccount(string userId)
        {
            return _accounts.FirstOrDefault(a => string.Equals(a.AuthName, userId, StringComparison.OrdinalIgnoreCase));
        }

        public void DeleteAccount(SkypeAccount account)
        {
            account.Logout();
            _accounts.Remove(account);
        }

        public void DisableAllAccounts()
        {
            foreach (var account in _accounts)
            {
                account.Logout();
            }
        }

        public bool IsToMyself(string buddyId)
        {
            return _accounts.Any(a => string.Equals(a.AuthName, buddyId, StringComparison.OrdinalIgnoreCase));
        }

        private void ClientStatusChanged(SkypeClient.Client client)
        {
            var account = _accounts.FirstOrDefault(a => a.IsConnected);
            if (account != null)
            {
                AccountConnected(account.AuthName);
            }
            account = account ?? _accounts.FirstOrDefault();
            if (account != null)
            {
                ChangedNetworkStatus(account, new NetworkConnectionStateArgs(account.IsConnected ? ConnectionsStatusAccount.Connected : ConnectionsStatusAccount.Disconnected, string.Empty, 0));
                PresenceChanged(account, account.Status);
            }
        }

        #endregion

        #region Buddies

        public SkypeBuddy FindBuddy(string name)
        {
            var contact = Client.Contacts.FirstOrDefault(c => string.Equals(c.User.Handle, name, StringComparison.OrdinalIgnoreCase));
            return contact == null ? null : new SkypeBuddy(contact, this);
        }

        public List<SkypeBuddy> Search(string text)
        {
            return Client.SearchUsers(text).Select(u => FindBuddy(u.Handle) ?? new SkypeBuddy(new SkypeClient.Contact(u), this)).ToList();
        }

        public void AddBuddy(string buddyId)
        {
            Client.AddContact(buddyId, string.Empty);
        }

        internal void AuthorizationDone(SkypeBuddy buddy)
        {
            RemoveNotAuthorizedBuddy(this, new SkypeEventArgs(buddy));
        }

        private void ClientContactChanged(SkypeClient.Contact contact)
        {
            var account = _accounts.FirstOrDefault(a => a.IsConnected);
            if (account != null && contact.User != null)
            {
                BuddyChange(account, new BuddyChangedArgs(new SkypeBuddy(contact, this), BuddyState.DontContain));
                ChangeDisplayName(this, new SkypeEventArgs(new SkypeBuddy(contact, this)));
            }
        }

        private void ClientAuthorizationRequested(SkypeClient.Contact contact)
        {
            AddNotAuthorizedBuddy(this, new SkypeEventArgs(new SkypeBuddy(contact, this)));
        }

        #endregion

        #region Chats

        public void CreateChat(string buddyName, string message, long contactId)
        {
            var chat = GetOrCreateChat(buddyName, contactId);
            if (chat != null && !string.IsNullOrEmpty(message))
            {
                chat.SendMessage(message);
            }
        }

        private SkypeChat GetOrCreateChat(string buddyName, long contactId)
        {
            SkypeChat chat;
            if (_chats.TryGetValue(buddyName, out chat))
            {
                return chat;
            }
            var account = _accounts.FirstOrDefault(a => a.IsConnected);
            if (account == null)
            {
                return null;
            }
            chat = new SkypeChat(this, account, Client.OpenChat(buddyName), contactId);
            _chats[buddyName] = chat;
            NewChat(chat);
            return chat;
        }

        public bool ChatIsExist(string buddyName)
        {
            return _chats.ContainsKey(buddyName);
        }

        public void ActiveChat(string buddyName)
        {
            SkypeChat chat;
            if (_chats.TryGetValue(buddyName, out chat))
            {
                chat.Active();
            }
        }

        public void CloseChat(string buddyName)
        {
            if (_chats.Remove(buddyName))
            {
                Client.CloseChat(buddyName);
            }
        }

        private void ClientMessageReceived(SkypeClient.Chat clientChat, SkypeClient.ChatMessage message)
        {
            var chat = GetOrCreateChat(clientChat.Partner, -1);
            if (chat != null)
            {
                chat.IsIncoming = true;
                chat.Receive(message.Body, DateTime.Now);
            }
        }

        #endregion

        #region Calls

        public void CallTo(RemoteContact remoteContact)
        {
            var clientCall = Client.PlaceCall(remoteContact.RemoteAddress);
            SkypeCall call;
            if (CallList.TryGetValue(clientCall, out call))
            {
                CreatingCall(this, call);
            }
        }

        private void ClientCallStatusChanged(SkypeClient.Call clientCall)
        {
            SkypeCall call;
            var isNew = !CallList.TryGetValue(clientCall, out call);
            if (isNew)
            {
                call = new SkypeCall(Client, clientCall, clientCall.IsIncoming ? EnuCallTypes.Incoming : EnuCallTypes.Outgoing);
                CallList[clientCall] = call;
            }
            call.Update();
            if (isNew && clientCall.IsIncoming)
            {
                OnIncomingCall(this, call);
            }
            if (clientCall.Status == SkypeClient.CallStatus.Missed)
            {
                EventCallMissed(this, call);
            }
            if (call.State == EnuCallStates.Finished || call.State == EnuCallStates.Error)
            {
                CallList.Remove(clientCall);
            }
            CallStatusChanged(call, string.Format("{0}: {1}", clientCall.Partner, clientCall.Status));
        }

        public void SetMute(AudioDeviceType audioDeviceType, bool state)
        {
            Client.Mute(state);
        }

        public void SetProxy(bool enable, int port, string host, string userName, string password)
        {
            Client.SetProxy(enable, host, port, userName, password);
        }

        #endregion
    }

    public class SkypeCallManager
    {
        private readonly SkypeProvider _provider;

        internal SkypeCallManager(SkypeProvider provider)
        {
            _provider = provider;
        }

        /// <summary>Hangs up every call.</summary>
        public void DestroyAllCalls()
        {
            foreach (var call in _provider.CallList.Values.ToList())
            {
                call.HungUp();
            }
        }
    }

    /// <summary>The client's audio settings.</summary>
    public class SkypeSettings
    {
        private readonly SkypeClient.Client _client;

        internal SkypeSettings(SkypeClient.Client client)
        {
            _client = client;
        }

        public void SetAutogainMicrophone(bool value) { _client.AutoGain = value; }
        public void SetAudioDevice(string speaker, string microphone) { _client.SetAudioDevices(speaker, microphone); }
        public void SetMicrophoneVolume(int volume) { _client.MicrophoneVolume = volume; }
        public void SetSpeakerVolume(int volume) { _client.SpeakerVolume = volume; }
        public int GetMicrophoneVolume() { return _client.MicrophoneVolume; }
        public int GetSpeakerVolume() { return _client.SpeakerVolume; }
    }
}
