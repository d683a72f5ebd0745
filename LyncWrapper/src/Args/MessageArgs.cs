/*
 * Event data for one chat message: its text, the conversation it belongs to, its time and its
 * message type.
 */
using System;
using LyncWrapper.Enums;

namespace LyncWrapper.Args
{
    public class MessageArgs:EventArgs
    {
        /// <summary>
        /// All four values are set once here and are read-only afterwards. Nothing is checked, so a
        /// null message or conversation passes through to handlers.
        /// </summary>
        public MessageArgs(string message, LyncConversation conversation, DateTime date, MessageType messageType) {
            Message = message;
            Conversation = conversation;
            MessageType = messageType;
            Date = date;
        }
        /// <summary>
        /// message
        /// </summary>
        public string Message { get; private set; }
        /// <summary>
        /// Conversation info
        /// </summary>
        public LyncConversation Conversation { get; private set; }
        /// <summary>
        /// Time of message
        /// </summary>
        public DateTime Date { get; private set; }

        public MessageType MessageType { get; private set; }
    }
}
