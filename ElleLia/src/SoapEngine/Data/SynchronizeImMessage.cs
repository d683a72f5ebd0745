using System.Collections.Generic;

namespace ElleLia.SoapEngine.Data
{
    /// <summary>
    /// Представляет информацию о сеансе для синхронизации на сервере
    /// </summary>
    public class SynchronizeImMessage
    {
        public SynchronizeImMessage()
        {
            ImMessageID = -1;
        }

        /// <summary>
        /// Имя контакта
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Идентификатор сессии
        /// </summary>
        public long ImMessageID { get; set; }

        /// <summary>
        /// Дата сеанса
        /// </summary>
        public string Date { get; set; }

        /// <summary>
        /// Массив сообщений
        /// </summary>
        public IList<ImHistoryElement> Content { get; set; }

        /// <summary>
        /// Идентификатор контакта
        /// </summary>
        public string RecipientID { get; set; }

        /// <summary>
        /// Список идентификаторов сессий, которые надо синхронизировать
        /// </summary>
        public List<long> ImMessages { get; set; }
    }
}
