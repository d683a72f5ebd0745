/*
 * Maps a ChatText to the history item subclass matching its MessageType, passing on its date,
 * title, body and the smiley converter.
 */
namespace GUI.Controls.Chat.ChatPageHistory
{
    using System;
    using GUI.Controls.Smiles;

    public static class HistoryItemFactory
    {
        /// <summary>
        /// Only incoming and outgoing group chat items also receive the protocol icon path; system
        /// group chat items do not. Any other type value, including an undefined enum value, throws
        /// ArgumentOutOfRangeException naming chatText.
        /// </summary>
        public static BaseHistoryItem GetHistoryItem(ChatText chatText, SmilesConverter smilesConverter)
        {
            switch (chatText.Type)
            {
                case MessageType.Incoming:
                    return new IncomingHistoryItem(chatText.Date, chatText.Title, chatText.Body, smilesConverter);
                case MessageType.Outgoing:
                    return new OutgoingHistoryItem(chatText.Date, chatText.Title, chatText.Body, smilesConverter);
                case MessageType.System:
                    return new SystemHistoryItem(chatText.Date, chatText.Title, chatText.Body, smilesConverter);
                case MessageType.IncomingGroupChat:
                    return new IncomingGChatHistoryItem(chatText.Date, chatText.Title, chatText.Body, smilesConverter,chatText.ProtocolIconPath);
                case MessageType.OutgoingGroupChat:
                    return new OutgoingGChatHistoryItem(chatText.Date, chatText.Title, chatText.Body, smilesConverter,chatText.ProtocolIconPath);
                case MessageType.SystemGroupChat:
                    return new SystemGChatHistoryItem(chatText.Date, chatText.Title, chatText.Body, smilesConverter);
                default:
                    throw new ArgumentOutOfRangeException("chatText");
            }
        }
    }
}
