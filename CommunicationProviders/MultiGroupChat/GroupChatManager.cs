/*
 * Keeps the one group chat the user hosts at a time. A name is set first (asked through
 * NewGroupChatNameSetup when none is set), the host is created and shown through
 * CreateNewGroupChatEvent, and each one-to-one chat switched to the group chat joins it as a
 * participant; every other new chat is handed on to the chat windows. When the group chat ends,
 * the manager lets it go.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using CommunicationProviders.MultiGroupChat.Interface;
using ElleLia.Common;
using ElleLia.Providers;

namespace CommunicationProviders.MultiGroupChat
{
    public class GroupChatManager
    {
        private static readonly GroupChatManager RInstance = new GroupChatManager();
        private string _pendingName;

        public static GroupChatManager Instance
        {
            get { return RInstance; }
        }

        public event EventHandler<GroupChatEventArgs> CreateNewGroupChatEvent = delegate { };

        public event EventHandler ActivateGroupChatWindow = delegate { };

        public event EventHandler<GChatErrorEventArgs> ErrorGroupChatCreating = delegate { };

        public event EventHandler<EventArgs<string>> WarningMessageShow = delegate { };

        /// <summary>Asked for a name when a group chat is needed; false cancels. Data: a name is set already.</summary>
        public event Func<EventArgs<bool>, bool> NewGroupChatNameSetup;

        /// <summary>Kept as a plain delegate, so the WPF type is loaded only where WPF runs.</summary>
        private Delegate _invitationToAnotherGroupChat;

        public event Func<AnotherGroupChatEventArgs, MessageBoxResult> InvitationToAnotherGroupChat
        {
            add { _invitationToAnotherGroupChat = Delegate.Combine(_invitationToAnotherGroupChat, value); }
            remove { _invitationToAnotherGroupChat = Delegate.Remove(_invitationToAnotherGroupChat, value); }
        }

        /// <summary>Raised for each new one-to-one chat, and for a participant's chat opened in its own window.</summary>
        public event NewChat CreatedNewChat = delegate { };

        public IMultiGroupChat CurrentMultiGroupChat { get; private set; }

        public void InitGroupChatName(string name)
        {
            _pendingName = name;
        }

        public void CreateGroupChatHost()
        {
            CreateGroupChatHost(Guid.NewGuid());
        }

        public void CreateGroupChatHost(Guid guid)
        {
            if (CurrentMultiGroupChat != null)
            {
                ActivateGroupChatWindow(this, EventArgs.Empty);
                return;
            }
            if (!AskName())
            {
                return;
            }
            if (string.IsNullOrEmpty(_pendingName))
            {
                ErrorGroupChatCreating(this, new GChatErrorEventArgs("The group chat has no name."));
                return;
            }
            var host = new GroupChatHost(_pendingName, guid);
            _pendingName = null;
            host.GroupChatEnded += OnGroupChatEnded;
            CurrentMultiGroupChat = host;
            CreateNewGroupChatEvent(this, new GroupChatEventArgs(host));
        }

        /// <summary>Shows a saved group chat's participants without starting it.</summary>
        public void CreatePreviewGroupChat(Guid guid, List<Participant> participants)
        {
            var preview = new GroupChatPreview(_pendingName, participants);
            _pendingName = null;
            CreateNewGroupChatEvent(this, new GroupChatEventArgs(preview));
        }

        /// <summary>
        /// Every new chat of a provider comes here. A group chat's one joins the current group chat,
        /// which is made first if need be; any other is handed on to the chat windows.
        /// </summary>
        public void OnNewChat(BaseChat chat)
        {
            if (chat.ChatType != ChatType.GroupChat)
            {
                CreatedNewChat(chat);
                return;
            }
            if (CurrentMultiGroupChat == null)
            {
                CreateGroupChatHost();
            }
            var host = CurrentMultiGroupChat as GroupChatHost;
            if (host == null)
            {
                WarningMessageShow(this, new EventArgs<string>("Only the host of a group chat can add participants."));
                return;
            }
            host.AddChat(chat);
            ActivateGroupChatWindow(this, EventArgs.Empty);
        }

        /// <summary>Opens a participant's own chat in a chat window.</summary>
        public void CreateChatWindow(BaseChat chat)
        {
            CreatedNewChat(chat);
        }

        private bool AskName()
        {
            var handler = NewGroupChatNameSetup;
            return handler == null || handler(new EventArgs<bool>(!string.IsNullOrEmpty(_pendingName)));
        }

        private void OnGroupChatEnded(object sender, EventArgs e)
        {
            ((IMultiGroupChat)sender).GroupChatEnded -= OnGroupChatEnded;
            if (CurrentMultiGroupChat == sender)
            {
                CurrentMultiGroupChat = null;
            }
        }
    }
}
