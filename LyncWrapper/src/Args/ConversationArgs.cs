/*
 * Event data for a conversation change: the conversation, its state as the server's raw string, an
 * accompanying message and the direction it travelled.
 */
using System;
using LyncWrapper.Enums;

namespace LyncWrapper.Args
{
    public class ConversationArgs : EventArgs
    {
        public ConversationArgs(LyncConversation conversation, string state, string message, Direction direction)
        {
            State = state;
            Conversation = conversation;
            Message = message;
            Direction = direction;
        }

        public string State { get; private set; }
        public LyncConversation Conversation { get; private set; }
        public string Message { get; private set; }
        public Direction Direction { get; private set; }
    }
}
