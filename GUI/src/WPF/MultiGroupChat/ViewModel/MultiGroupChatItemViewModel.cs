namespace GUI.WPF.MultiGroupChat.ViewModel
{
    using System;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows.Input;

    using CommunicationProviders.MultiGroupChat;
    using CommunicationProviders.MultiGroupChat.Interface;

    using DataStore.Operations;

    using ElleLia.Providers;

    using GUI.Controls.Chat;
    using GUI.Infrastructure;
    using GUI.WPF.Chat;
    using GUI.WPF.ChatGroup;
    using GUI.WPF.ChatGroup.ViewModel;
    using GUI.WPF.Commands;
    using GUI.WPF.ViewModel;

    /// <summary>
    /// One group chat: its participants, the messages they and we write (shown in its ChatContent and,
    /// while group chat history is on, saved), the text we send to all, and its name.
    /// </summary>
    public class MultiGroupChatItemViewModel : ViewModelBase, IShowCurrentChat
    {
        private readonly IMultiGroupChat _groupChat;
        private readonly ChatNotification _notification;
        private readonly PreviewParticipantsViewModel _previewViewModel;
        private string _conferenceName;
        private string _sendingText;
        private bool _isKeyboardFocus;
        private long _historyId;
        private readonly System.Collections.Generic.Dictionary<Participant, IncomingMessageEventHandler> _messageHandlers =
            new System.Collections.Generic.Dictionary<Participant, IncomingMessageEventHandler>();

        public MultiGroupChatItemViewModel(IMultiGroupChat groupChat, ChatNotification notification, PreviewParticipantsViewModel previewViewModel)
        {
            _groupChat = groupChat;
            _notification = notification;
            _previewViewModel = previewViewModel;
            _conferenceName = groupChat.ChatName;
            _sendingText = string.Empty;
            Participants = new ObservableCollection<ParticipantViewModel>();
            Content = new ChatContent(groupChat.ChatName, groupChat.ChatName, ElleLia.Enums.BuddyType.MultiGroupChat);
            SendCommand = new RelayCommand(o => Send());

            var host = groupChat as GroupChatHost;
            if (host != null)
            {
                if (IsHistoryEnabled)
                {
                    _historyId = ContactListMethods.Instance.GChatHistoryMap.FindHistoryIdByGuid(host.Guid);
                    if (_historyId == 0)
                    {
                        _historyId = ContactListMethods.Instance.GChatHistoryMap.CreateCurrentGroupChatHistory(host.ChatName, host.Guid);
                    }
                }
                host.ParticipantsChanged += OnParticipantsChanged;
            }
            _groupChat.GroupChatEnded += OnGroupChatEnded;
            UpdateParticipants();
        }

        public event EventHandler OnMultiGroupChatEnded = delegate { };

        public event EventHandler OnIntentWindowActivete = delegate { };

        public event EventHandler GroupChatNameChanged = delegate { };

        public ObservableCollection<ParticipantViewModel> Participants { get; private set; }

        public ChatContent Content { get; private set; }

        public ICommand SendCommand { get; private set; }

        public string ConferenceName
        {
            get { return _conferenceName; }
            private set
            {
                _conferenceName = value;
                OnPropertyChanged("ConferenceName");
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

        public bool IsKeyboardFocus
        {
            get { return _isKeyboardFocus; }
            set
            {
                _isKeyboardFocus = value;
                OnPropertyChanged("IsKeyboardFocus");
            }
        }

        public string CurrentChatName
        {
            get { return ConferenceName; }
        }

        private static bool IsHistoryEnabled
        {
            get { return GwtalkProfile.Instance.Profile.ChatHistory.Enabled; }
        }

        public void ShowCurrentChat()
        {
            OnIntentWindowActivete(this, EventArgs.Empty);
        }

        public void UpdateText()
        {
            OnPropertyChanged("ConferenceName");
        }

        public void ChangeGroupChatName(string newName)
        {
            if (string.IsNullOrEmpty(newName) || newName == ConferenceName)
            {
                return;
            }
            ConferenceName = newName;
            if (_historyId != 0)
            {
                ContactListMethods.Instance.GChatHistoryMap.ChangeGChatHistoryName(_historyId, newName);
            }
            GroupChatNameChanged(this, EventArgs.Empty);
        }

        public void CloseChat()
        {
            _groupChat.CloseChat(false);
        }

        /// <summary>
        /// Saves the conversation's name and participants, so it can be renewed later.
        /// </summary>
        public void Save()
        {
            if (_historyId == 0)
            {
                return;
            }
            var map = ContactListMethods.Instance.GChatHistoryMap;
            long idChatName = map.SaveGChatConversation(ConferenceName, _historyId);
            foreach (var participant in _groupChat.Participants)
            {
                map.SaveConversationParticipant(idChatName, (long)participant.RepBuddyType, participant.RepBuddy, participant.DisplayName);
            }
        }

        private void Send()
        {
            var host = _groupChat as GroupChatHost;
            var text = SendingText;
            if (host == null || string.IsNullOrEmpty(text))
            {
                return;
            }
            host.SendMessage(text);
            SendingText = string.Empty;
            AddMessage(null, text, DateTime.Now, MessageType.OutgoingGroupChat);
        }

        private void AddMessage(Participant from, string body, DateTime time, MessageType type)
        {
            if (_historyId != 0)
            {
                ContactListMethods.Instance.GChatHistoryMap.SaveGChatMessage(_historyId, from == null ? string.Empty : from.RepBuddy, body, time, from == null);
            }
            Invoke(() =>
            {
                Content.AppendContent(new ChatText(body, from == null ? string.Empty : from.DisplayName, time, type));
                if (type != MessageType.OutgoingGroupChat)
                {
                    _notification.Notify(ChatController.Instance.GChatController, this, body, type);
                }
            });
        }

        private void OnParticipantsChanged(object sender, EventArgs e)
        {
            Invoke(UpdateParticipants);
        }

        /// <summary>
        /// Brings the list in step with the chat's participants and listens to each one's messages.
        /// </summary>
        private void UpdateParticipants()
        {
            var current = _groupChat.Participants;
            foreach (var gone in Participants.Where(p => !current.Contains(p.ParticipantModel)).ToList())
            {
                StopListening(gone);
                gone.UnsubscribeOnsecureChatEvents();
                Participants.Remove(gone);
            }
            foreach (var participant in current.Where(p => Participants.All(v => v.ParticipantModel != p)))
            {
                var viewModel = new ParticipantViewModel(participant, _groupChat.IsHost);
                if (participant.BaseChat != null)
                {
                    var from = participant;
                    IncomingMessageEventHandler handler = (s, e) => AddMessage(from, e.Body, e.Timestamp, MessageType.IncomingGroupChat);
                    _messageHandlers[participant] = handler;
                    participant.BaseChat.OnIncommingMessage += handler;
                }
                Participants.Add(viewModel);
            }
        }

        private void StopListening(ParticipantViewModel participant)
        {
            IncomingMessageEventHandler handler;
            if (participant.BaseChat != null && _messageHandlers.TryGetValue(participant.ParticipantModel, out handler))
            {
                participant.BaseChat.OnIncommingMessage -= handler;
                _messageHandlers.Remove(participant.ParticipantModel);
                participant.UnsunscribeIvents();
            }
        }

        private void OnGroupChatEnded(object sender, EventArgs e)
        {
            if (_historyId != 0)
            {
                ContactListMethods.Instance.GChatHistoryMap.SetEndTimeCurrentGChatHistory(_historyId);
            }
            OnMultiGroupChatEnded(this, EventArgs.Empty);
        }

        protected override void OnDispose()
        {
            _groupChat.GroupChatEnded -= OnGroupChatEnded;
            var host = _groupChat as GroupChatHost;
            if (host != null)
            {
                host.ParticipantsChanged -= OnParticipantsChanged;
            }
            foreach (var participant in Participants)
            {
                StopListening(participant);
                participant.UnsubscribeOnsecureChatEvents();
            }
            Participants.Clear();
            Content.Dispose();
        }
    }
}
