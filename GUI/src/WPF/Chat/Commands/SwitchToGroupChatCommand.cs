/*
 * Turns an existing chat into a group chat by changing its type and handing it to
 * GroupChatManager.
 */
using CommunicationProviders.MultiGroupChat;
using GUI.Infrastructure;
using ElleLia.Providers;
using System;
using System.Collections.Concurrent;
using System.Windows.Input;

#pragma warning disable 67

namespace GUI.WPF.Chat.Commands
{
    public class SwitchToGroupChatCommand : ICommand, IDisposable
    {
        private BaseChat _chat;

        public SwitchToGroupChatCommand(BaseChat chat)
        {
            _chat = chat;
        }

        public bool CanExecute(object parametet)
        {
            // && binds tighter than ||: disabled when a current multi-group chat exists that this
            // user does not host, or after Dispose; with no current group chat it is enabled.
            if (GroupChatManager.Instance.CurrentMultiGroupChat != null && !GroupChatManager.Instance.CurrentMultiGroupChat.IsHost ||
                _chat == null)
            {
                return false;
            }
            return true;
        }

        public event EventHandler CanExecuteChanged;

        public void Execute(object parameter)
        {
            // The type is set before OnNewChat so the manager receives the chat already marked as
            // a group chat.
            _chat.ChatType = ChatType.GroupChat;
            GroupChatManager.Instance.OnNewChat(_chat);
        }

        public void Dispose()
        {
            _chat = null;
        }
    }
}
