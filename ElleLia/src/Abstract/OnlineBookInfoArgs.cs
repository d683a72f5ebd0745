using System.Collections.Generic;

namespace ElleLia.Abstract
{
    public class OnlineBookInfoArgs : System.EventArgs
    {
        /// <summary>
        /// Получить массив контактов.
        /// </summary>
        public List<ContactImportInformation> Contacts { get; private set; }

        /// <summary>
        /// Получить идентификатор АК.
        /// </summary>
        public string OnlineBookId { get; private set; }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="contacts">Массив контактов.</param>
        /// <param name="bookId">Идентификатор АК.</param>
        public OnlineBookInfoArgs(List<ContactImportInformation> contacts, string bookId)
        {
            Contacts = contacts;
            OnlineBookId = bookId;
        }
    }
}
