using System;
using System.Collections.Generic;
using CommunicationProviders.MultiGroupChat.Interface;

namespace CommunicationProviders.MultiGroupChat
{
    /// <summary>A saved group chat shown with its participants, not started.</summary>
    public class GroupChatPreview : IMultiGroupChat
    {
        private readonly List<Participant> _participants;

        public GroupChatPreview(string chatName, List<Participant> participants)
        {
            ChatName = chatName;
            _participants = new List<Participant>(participants ?? new List<Participant>());
        }

        public event EventHandler GroupChatEnded = delegate { };

        public string ChatName { get; private set; }

        public bool IsHost
        {
            get { return false; }
        }

        public Participant[] Participants
        {
            get { return _participants.ToArray(); }
        }

        public void DeleteParticipant(Participant participant, bool silently)
        {
            _participants.Remove(participant);
        }

        public void CloseChat(bool silently)
        {
            GroupChatEnded(this, EventArgs.Empty);
        }
    }
}
