using System;

namespace ElleLia.SoapEngine.Data
{
    /// <summary>
    /// Представляет структуру сообщения ГЧ, предоставляющую соответствующую информацию:<br/>
    /// - имя отправителя<br/>
    /// <br/>
    /// NOTE: ВНЕШНЕЙ синхронизацией ГЧ считается синхронизация ДРУГИХ модулей с данными структурами сообщений.
    /// <br/>
    /// </summary>
    public class GChatMessageDetails
    {

        public GChatMessageDetails(long idMessage, string displayName, DateTime messageTime, string message, string protocolName)
        {
            IdMessage = idMessage;
            DisplayName = displayName;
            MessageTime = messageTime;
            Message = message;
            ProtocolName = protocolName;
        }

        /// <summary>
        /// Получить тип сообщения.
        /// </summary>
        public TypeMessage MessageType { get; private set; }

        /// <summary>
        /// Получить идентификатор сообщения.
        /// </summary>
        public long IdMessage { get; private set; }

        /// <summary>
        /// Получить имя протокола.
        /// </summary>
        public string ProtocolName { get; private set; }

        /// <summary>
        /// Получить время сообщения.
        /// </summary>
        public DateTime MessageTime { get; private set; }

        /// <summary>
        /// Получить имя отправителя.
        /// </summary>
        public string DisplayName { get; private set; }

        /// <summary>
        /// Получить текст сообщения.
        /// </summary>
        public string Message { get; private set; }

        /// <summary>
        /// Указывает, является ли сообщение исходящим или входящим.
        /// </summary>
        public void SetMessageTypeIsOutgoing(bool isItMyOutgoingMessage)
        {
            MessageType = isItMyOutgoingMessage ? TypeMessage.Outgoing : TypeMessage.Incoming;
        }
    }
}
