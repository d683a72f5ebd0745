using System;

namespace CommunicationProviders.MultiGroupChat.Interface
{
    public interface IMultiGroupChat
    {
        string ChatName { get; }
        bool IsHost { get; }
        Participant[] Participants { get; }
        void DeleteParticipant(Participant participant, bool silently);
        void CloseChat(bool silently);
        event EventHandler GroupChatEnded;
    }
}
