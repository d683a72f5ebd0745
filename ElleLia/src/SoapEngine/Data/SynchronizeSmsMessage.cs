using System;

namespace ElleLia.SoapEngine.Data
{
    /// <summary>
    /// Описывает сообщение SMS, которое буде синхронизироватьна сервере
    /// </summary>
    public class SynchronizeSmsMessage
    {
        public SynchronizeSmsMessage()
        {
            ID = -1;
        }
        
        /// <summary>
        /// Имя отправителя / получателя смс сообщения
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Номер телефона
        /// </summary>
        public string PhoneNumber { get; set; }

        /// <summary>
        /// Тело смс сообщения
        /// </summary>
        public string Content { get; set; }

        /// <summary>
        /// Дата и время отправки | получения сообщения
        /// </summary>
        public DateTime Time { get; set; }

        /// <summary>
        /// Идентификатор сообщения в базе данных
        /// </summary>
        public long ID { get; set; }

    }
}
