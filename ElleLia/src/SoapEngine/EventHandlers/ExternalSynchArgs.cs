using ElleLia.SoapEngine.Data;
using System.Collections.Generic;

namespace ElleLia.SoapEngine.EventHandlers
{
    /// <summary>
    /// Параметры к событию синхронизации внешнего модуля
    /// </summary>
    public class ExternalSynchArgs : System.EventArgs
    {
        public static ExternalSynchArgs ParseGChatMessageToIdArgs(SynchronizeGChatMessage gchatMessage)
        {
            var ids = new List<long>();
            foreach (var message in gchatMessage.Messages)
            {
                ids.Add(message.IdMessage);
            }
            return new ExternalSynchArgs(true, ids, gchatMessage.GChatHistoryID);
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="synchronized">признак что элемент истории синхронизирован, или синхронизация не удалась</param>
        /// <param name="Ids">список идентификаторов в истории</param>
        public ExternalSynchArgs(bool synchronized, IEnumerable<long> Ids)
        {
            Synchronized = synchronized;
            MessageIds = Ids;
        }

        public ExternalSynchArgs(bool synchronized, IEnumerable<long> Ids, long gchatHistoryID)
        {
            GChatHistoryID = gchatHistoryID;
            Synchronized = synchronized;
            MessageIds = Ids;
        }

        /// <summary>
        /// Получить идентификатор ГЧ
        /// </summary>
        public long GChatHistoryID { get; private set; }

        /// <summary>
        /// Признак что элемент истории синхронизирован, или синхронизация не удалась
        /// </summary>
        public bool Synchronized { get; private set; }

        public IEnumerable<long> MessageIds { get; private set; }
    }
}
