using System;
using System.Windows;
using System.Windows.Input;
using DataStore.Operations;
using ElleLia.Enums;
using ElleLia.Providers;
using GUI.Controls.Chat;
using GUI.WPF.Chat.Commands;
using GUI.WPF.Commands;
using GUI.WPF.ViewModel;

namespace GUI.WPF.Chat.ViewModel
{
    /// <summary>
    /// One open one-to-one chat in the chat window: it shows the chat's messages in its ChatContent,
    /// sends the typed text through the chat, and alerts through ChatNotification when a message
    /// comes in unseen. The subclasses give the protocol's icons and account name.
    /// </summary>
    public abstract class ChatItemViewModel : ViewModelBase, IShowCurrentChat, ISmileSelected
    {
        protected readonly BaseChat _chat;
        private readonly ChatNotification _notification;
        private readonly Action<ChatItemViewModel> _removeChat;
        private string _displayName;
        private string _sendingText;
        private Visibility _notifyVisibility;

        protected ChatItemViewModel(BaseChat chat, ChatNotification notification, Action<ChatItemViewModel> removeChat)
        {
            _chat = chat;
            _notification = notification;
            _removeChat = removeChat;
            _displayName = chat.RemoteName;
            _sendingText = string.Empty;
            _notifyVisibility = Visibility.Collapsed;

            Content = new ChatContent(chat.RemoteName, chat.RemoteAddress, chat.Type);
            SendCommand = new RelayCommand(o => Send());
            CloseCommand = new RelayCommand(o => Close());
            SmileSelectedCommand = new SmileSelectedCommand(this);
            ShowHistoryCommand = new ShowHistoryCommand(chat);
            ShowContactDetailsCommand = new ShowContacDetailsCommand(chat);
            SecurityChatCommand = new SecurityChatCommand(chat);
            ScreenshotCommand = new ScreenshotCommand(chat);
            SwitchToGroupChatCommand = new SwitchToGroupChatCommand(chat);
            CallContent = new PhoneContent(chat, false);
            SmsContent = new PhoneContent(chat, true);

            _chat.ImChatCreated = true;
            _chat.OnIncommingMessage += ChatOnIncommingMessage;
            _chat.OnIncomingOurMessage += ChatOnOutGoingMessage;
            _chat.OnOutGoingMessage += ChatOnOutGoingMessage;
            _chat.OnSystemMessage += ChatOnSystemMessage;
            _chat.OnBuddyPresenceChanged += ChatOnBuddyPresenceChanged;
            _chat.OnChatClose += ChatOnChatClose;
            _chat.ActiveChat += ChatOnActiveChat;
        }

        #region Properties

        public BaseChat Chat
        {
            get { return _chat; }
        }

        public ChatContent Content { get; private set; }

        public PhoneContent CallContent { get; private set; }

        public PhoneContent SmsContent { get; private set; }

        public long ContactId
        {
            get { return _chat.ContactId; }
        }

        public string RemoteAddress
        {
            get { return _chat.RemoteAddress; }
        }

        public string AccountName
        {
            get { return GetAcccountName(); }
        }

        public string DisplayName
        {
            get { return _displayName; }
            set
            {
                _displayName = value;
                OnPropertyChanged("DisplayName");
            }
        }

        public EnuBuddyStatus Presence
        {
            get { return _chat.OnlineStatus; }
        }

        public abstract string ProtocolIcon { get; }

        public abstract string OfflineProtocolIcon { get; }

        /// <summary>
        /// Shown on the chat's tab while it holds messages the user has not seen.
        /// </summary>
        public Visibility NotifyVisibility
        {
            get { return _notifyVisibility; }
            set
            {
                _notifyVisibility = value;
                OnPropertyChanged("NotifyVisibility");
            }
        }

        public string SendingText
        {
            get { return _sendingText; }
            set
            {
                _sendingText = value ?? string.Empty;
                OnPropertyChanged("SendingText");
            }
        }

        public int CaretIndex { get; set; }

        public ICommand SendCommand { get; private set; }

        public ICommand CloseCommand { get; private set; }

        public ICommand SmileSelectedCommand { get; private set; }

        public ShowHistoryCommand ShowHistoryCommand { get; private set; }

        public ShowContacDetailsCommand ShowContactDetailsCommand { get; private set; }

        public SecurityChatCommand SecurityChatCommand { get; private set; }

        public ScreenshotCommand ScreenshotCommand { get; private set; }

        public SwitchToGroupChatCommand SwitchToGroupChatCommand { get; private set; }

        public string CurrentChatName
        {
            get { return DisplayName; }
        }

        #endregion

        #region Methods

        protected abstract string GetAcccountName();

        public void ShowCurrentChat()
        {
            _notification.ActiveChatItem(this, ChatController.Instance);
        }

        /// <summary>
        /// Takes the contact's current name from the store and refreshes the icons.
        /// </summary>
        public virtual void Update()
        {
            if (_chat.ContactId > -1)
            {
                var contact = ContactListMethods.Instance.GetContactById(_chat.ContactId);
                if (contact != null)
                {
                    DisplayName = contact.Display_Name;
                }
            }
            _chat.UpdateSession();
            OnPropertyChanged("ProtocolIcon");
            OnPropertyChanged("Presence");
        }

        private void Send()
        {
            var text = SendingText;
            if (string.IsNullOrEmpty(text))
            {
                return;
            }
            if (_chat.IsPrepared ? _chat.SendMessage(text) : _chat.SendWithWaitingPrepare(text))
            {
                SendingText = string.Empty;
            }
            else
            {
                AddMessage(Locale.Localization.GetString("ChatWindow.ErrorSendingMessage"), DateTime.Now, MessageType.System);
            }
        }

        private void Close()
        {
            _chat.CloseSession();
            _removeChat(this);
        }

        private void AddMessage(string body, DateTime time, MessageType type)
        {
            Invoke(() =>
            {
                string title = type == MessageType.Incoming ? DisplayName : type == MessageType.Outgoing ? AccountName : string.Empty;
                Content.AppendContent(new ChatText(body, title, time, type));
                if (type != MessageType.Outgoing && _notification.Notify(ChatController.Instance, this, body, type))
                {
                    NotifyVisibility = Visibility.Visible;
                }
            });
        }

        private void ChatOnIncommingMessage(object sender, IncomingMessageArgs e)
        {
            AddMessage(e.Body, e.Timestamp, MessageType.Incoming);
        }

        private void ChatOnOutGoingMessage(object sender, IncomingMessageArgs e)
        {
            AddMessage(e.Body, e.Timestamp, MessageType.Outgoing);
        }

        protected virtual void ChatOnSystemMessage(object sender, SystemMessageArgs messageArgs)
        {
            AddMessage(messageArgs.Message, messageArgs.Time, MessageType.System);
        }

        private void ChatOnBuddyPresenceChanged(object sender, EnuBuddyStatus status)
        {
            OnPropertyChanged("Presence");
            OnPropertyChanged("ProtocolIcon");
        }

        private void ChatOnChatClose(object sender, IAbstractChat chat)
        {
            Invoke(() => _removeChat(this));
        }

        private void ChatOnActiveChat(object sender, EventArgs e)
        {
            ShowCurrentChat();
        }

        protected override void OnDispose()
        {
            _chat.OnIncommingMessage -= ChatOnIncommingMessage;
            _chat.OnIncomingOurMessage -= ChatOnOutGoingMessage;
            _chat.OnOutGoingMessage -= ChatOnOutGoingMessage;
            _chat.OnSystemMessage -= ChatOnSystemMessage;
            _chat.OnBuddyPresenceChanged -= ChatOnBuddyPresenceChanged;
            _chat.OnChatClose -= ChatOnChatClose;
            _chat.ActiveChat -= ChatOnActiveChat;
            ShowHistoryCommand.Dispose();
            ShowContactDetailsCommand.Dispose();
            SecurityChatCommand.Dispose();
            ScreenshotCommand.Dispose();
            SwitchToGroupChatCommand.Dispose();
            Content.Dispose();
        }

        /// <summary>
        /// Two items are equal when they hold chats with the same buddy on the same account, so a
        /// chat that is opened again finds the item already in the list.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as ChatItemViewModel;
            if (other == null)
            {
                return false;
            }
            return ReferenceEquals(other._chat, _chat)
                || (other._chat.Type == _chat.Type
                    && string.Equals(other._chat.RemoteAddress, _chat.RemoteAddress, StringComparison.OrdinalIgnoreCase)
                    && string.Equals(other._chat.AccountName, _chat.AccountName, StringComparison.OrdinalIgnoreCase));
        }

        public override int GetHashCode()
        {
            return (_chat.RemoteAddress ?? string.Empty).ToLowerInvariant().GetHashCode() ^ (int)_chat.Type;
        }

        #endregion
    }
}
