/*
 * Keeps the list of online address books for a connection mode and rebuilds it from a list of ids.
 * Each rebuilt book takes the sync status of the old book with the same id, and then
 * ListOnlineABChanged is raised. Subclasses supply Mode, and the indexer looks a book up by id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NLog;
using ElleLia.SoapEngine;
using ElleLia.SoapEngine.Data;

namespace ElleLia.Abstract
{
    public abstract class AbstractOnlineAddressBooks
    {
        #region private fields

        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        #endregion

        public abstract ConnectMode Mode { get; }

        protected AbstractOnlineAddressBooks()
        {
            Books = new List<OnlineAddressBook>();
        }

        public event EventHandler ListOnlineABChanged;
        public IList<OnlineAddressBook> Books { get; protected set; }

        /// <summary>
        /// Returns the first book whose Id equals id, or null when none matches.
        /// </summary>
        public OnlineAddressBook this[string id]
        {
            get
            {
                return Books.FirstOrDefault(book => book.Id.Equals(id));
            }
        }

        /// <summary>
        /// Replaces Books with a fresh list holding one new book per id, in the same order.
        /// Duplicate ids give duplicate books.
        /// </summary>
        private void SetSyncOnlineAddressBooks(IEnumerable<string> addressBookIdList)
        {

            Books = new List<SoapEngine.OnlineAddressBook>();
            foreach (string id in addressBookIdList)
            {
                Books.Add(new OnlineAddressBook(id));
            }
        }

        public void SetSyncStatus(IEnumerable<string> addressBookIdList)
        {
            // This snapshot is taken before Books is replaced, so the old statuses can still be
            // read afterwards.
            var oldBooks = new OnlineAddressBook[Books.Count];
            Books.CopyTo(oldBooks, 0);

            SetSyncOnlineAddressBooks(addressBookIdList);

            // Переносим синхронизируемость папки из старого списка нового
            foreach (var book in Books)
            {
                // Example: old books A with status S and B, new ids B and C. B gets its old
                // status, and C keeps whatever status its constructor gave it.
                var filteredOldBooks = oldBooks.Where(oldBook => oldBook.Id.Equals(book.Id));

                if (filteredOldBooks.Count() > 0)
                {
                    book.Status = filteredOldBooks.First().Status;
                }
            }

            // The event is raised only when a handler is attached, and after the status copy, so
            // handlers see the final statuses.
            if (ListOnlineABChanged != null)
            {
                ListOnlineABChanged(this, EventArgs.Empty);
            }
        }

    }
}
