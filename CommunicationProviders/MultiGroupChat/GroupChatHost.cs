/*
 * A group chat that we host over one-to-one chats: each participant talks to us over his own chat,
 * and what one of them writes is passed on to all the others under his name. What we write goes to
 * everyone. Participants are told when they are added, when one leaves and when the chat ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommunicationProviders.MultiGroupChat.Interface;
using ElleLia.Providers;

namespace CommunicationProviders.MultiGroupChat
{
    public class GroupChatHost : IMultiGroupChat
    {
        private readonly List<Participant> _participants = new List<Participant>();

        public GroupChatHost(string chatName, Guid guid)
        {
            ChatName = chatName;
            Guid = guid;
        }

        public event EventHandler GroupChatEnded = delegate { };

        public event EventHandler ParticipantsChanged = delegate { };

        public string ChatName { get; private set; }

        public Guid Guid { get; private set; }

        public bool IsHost
        {
            get { return true; }
        }

        public Participant[] Participants
        {
            get { lock (_participants) { return _participants.ToArray(); } }
        }

        /// <summary>Takes the chat in as a participant, unless its buddy is in already.</summary>
        public Participant AddChat(BaseChat chat)
        {
            Participant participant;
            lock (_participants)
            {
                var existing = _participants.FirstOrDefault(p => SameBuddy(p.RepBuddy, chat.RemoteAddress));
                if (existing != null)
                {
                    return existing;
                }
                participant = new Participant(chat.RemoteAddress, chat.Type, chat.RemoteName) { BaseChat = chat };
                chat.ChatType = ChatType.GroupChat;
                chat.OnIncommingMessage += (s, e) => Relay(participant, e.Body);
                chat.OnChatClose += (s, c) => DeleteParticipant(participant, true);
                _participants.Add(participant);
                chat.SendMessage(string.Format("You are in the group chat \"{0}\".", ChatName));
                Broadcast(participant, string.Format("{0} joined the group chat.", participant.DisplayName));
            }
            ParticipantsChanged(this, EventArgs.Empty);
            return participant;
        }

        /// <summary>Sends our own message to every participant.</summary>
        public void SendMessage(string message)
        {
            Broadcast(null, message);
        }

        public void DeleteParticipant(Participant participant, bool silently)
        {
            lock (_participants)
            {
                if (!_participants.Remove(participant))
                {
                    return;
                }
            }
            if (!silently)
            {
                Broadcast(null, string.Format("{0} left the group chat.", participant.DisplayName));
            }
            ParticipantsChanged(this, EventArgs.Empty);
        }

        public void CloseChat(bool silently)
        {
            if (!silently)
            {
                Broadcast(null, string.Format("The group chat \"{0}\" has ended.", ChatName));
            }
            lock (_participants)
            {
                _participants.Clear();
            }
            GroupChatEnded(this, EventArgs.Empty);
        }

        private void Relay(Participant from, string message)
        {
            if (!Participants.Contains(from))
            {
                return;
            }
            Broadcast(from, string.Format("{0}: {1}", from.DisplayName, message));
        }

        private void Broadcast(Participant except, string message)
        {
            foreach (var participant in Participants.Where(p => p != except && p.BaseChat != null))
            {
                participant.BaseChat.SendMessage(message);
            }
        }

        private static bool SameBuddy(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }
    }
}
