using System;

namespace ElleLia.SoapEngine.Data
{
    /// <summary>
    /// Описывает информацию о звонке, которую надо синхронизировать на сервере
    /// </summary>
    public class SynchronizeCallMessage
    {
        public SynchronizeCallMessage()
        {
            CallIDPhone = -1;
        }

        /// <summary>
        /// Номер телефона
        /// </summary>
        public string PhoneNumber { get; set; }

        /// <summary>
        /// Имя контакта
        /// </summary>
        public string RemoteName { get; set; }

        /// <summary>
        /// Тип звонка
        /// </summary>
        public CallType TypeCall { get; set; }

        /// <summary>
        /// Тип протокола
        /// </summary>
        public string ProtocolType { get; set; }

        /// <summary>
        /// Длительность разговора
        /// </summary>
        public long Duration { get; set; }

        /// <summary>
        /// Идентификатор телефонного звонка. По нему определяется запись в базе синхронизирующегося модуля
        /// </summary>
        public long CallIDPhone { get; set; }

        /// <summary>
        /// Время начала звонка
        /// </summary>
        public DateTime Begin { get; set; }

        /// <summary>
        /// Примечание к звонку
        /// </summary>
        public string Note { get; set; }

        /// <summary>
        /// Путь на жестком диске до файла записи
        /// </summary>
        public string PathRecord { get; set; }
        
        /// <summary>
        /// Нужно ли синхронизировать на сервере. True - да, False - нет. 
        /// Если в базе есть запись, то false, если только добавили, то true.
        /// </summary>
        public bool NeedSync { get; set; }
    }
}
