namespace GUI.Controls
{
    using System;
    using GUI.Controls.Chat;

    /// <summary>One stored IM message read back for a chat window's history.</summary>
    public class IMHistoryItem
    {
        public IMHistoryItem(string messageBudy, MessageType messageDirection, DateTime messageDate)
        {
            MessageBudy = messageBudy;
            MessageDirection = messageDirection;
            MessageDate = messageDate;
        }

        public string MessageBudy { get; private set; }

        public MessageType MessageDirection { get; private set; }

        public DateTime MessageDate { get; private set; }
    }
}
