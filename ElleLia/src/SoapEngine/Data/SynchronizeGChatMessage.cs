using System;
using System.Collections.Generic;

namespace ElleLia.SoapEngine.Data
{
    public class SynchronizeGChatMessage
    {
        public string GroupChatName { get; private set; }

        /// <summary>
        /// Получить время начала ГЧ.
        /// </summary>
        public DateTime GroupChatStart { get; private set; }

        /// <summary>
        /// Получить идентификатор ГЧ.
        /// </summary>
        public long GChatHistoryID { get; private set; }

        /// <summary>
        /// Получить примечание к ГЧ.
        /// </summary>
        public string Note { get; private set; }

        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="gChatHistoryId">Идентификатор ГЧ.</param>
        /// <param name="gChatName">Имя ГЧ.</param>
        /// <param name="startGChat">Начало ГЧ.</param>
        /// <param name="note">Примечание.</param>
        public SynchronizeGChatMessage(long gChatHistoryId, string gChatName, DateTime startGChat, string note)
        {
            GChatHistoryID = gChatHistoryId;
            GroupChatName = gChatName;
            GroupChatStart = startGChat;
            Note = note;
        }

        /// <summary>
        /// Получить или устатновить массив сообщений.
        /// </summary>
        public List<GChatMessageDetails> Messages { get; set; } 
    }
}
