using System;
using CommunicationProviders.MultiGroupChat.Interface;

namespace CommunicationProviders.MultiGroupChat
{
    public class GroupChatEventArgs : EventArgs
    {
        public GroupChatEventArgs(IMultiGroupChat groupChat)
        {
            GroupChat = groupChat;
        }

        public IMultiGroupChat GroupChat { get; private set; }
    }

    public class GChatErrorEventArgs : EventArgs
    {
        public GChatErrorEventArgs(string errorMessage)
        {
            ErrorMessage = errorMessage;
        }

        public string ErrorMessage { get; private set; }
    }

    /// <summary>Someone asks a participant of one group chat to join another one.</summary>
    public class AnotherGroupChatEventArgs : EventArgs
    {
        public AnotherGroupChatEventArgs(string currentChatName, string inviter)
        {
            CurrentChatName = currentChatName;
            Inviter = inviter;
        }

        public string CurrentChatName { get; private set; }

        public string Inviter { get; private set; }
    }
}
