/*
 * Keeps locally stored online categories in step with a list of online address books, and saves
 * each book's contacts one request at a time on a background worker. UpdateOnlineAddressBookList
 * first removes stored categories whose id is absent from the new list, then adds categories for
 * new named books, and records failed adds in NotAddedBooks. SaveOnlineContact queues requests
 * under a lock and starts the worker only when no save is running. The worker drains the queue,
 * and its completion handler restarts it if requests arrived meanwhile. OnSaveCompleted fires from
 * the worker thread after each request.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Timers;
using DataStore.Operations;
using ElleLia.Abstract;

namespace GUI.Import
{
    public class OnlineBookOperations
    {
        private ContactListMethods _storage;
        private BackgroundWorker _saveWorker;
        /// <summary>
        /// Cleared at the start of every add pass, so it holds only the books that failed in the
        /// latest update.
        /// </summary>
        private List<AddressBookInfo> _notAddedBooks;
        public event EventHandler<OnlineBookInfoArgs> OnSaveCompleted;

        /// <summary>
        /// The queue and _isSaving are read and changed only under _queueLock. _isSaving stays true
        /// from the worker's start until the completion handler finds the queue empty, so
        /// RunWorkerAsync is never called on a busy worker.
        /// </summary>
        private Queue<OnlineBookInfoArgs> _queueForWorker;
        private readonly object _queueLock = new object();
        private bool _isSaving;

        public List<AddressBookInfo> NotAddedBooks { get { return _notAddedBooks; } }

        public OnlineBookOperations()
        {
            _storage = ContactListMethods.Instance;
            _queueForWorker = new Queue<OnlineBookInfoArgs>();
            _notAddedBooks = new List<AddressBookInfo>();
           
            _saveWorker = new BackgroundWorker();
            _saveWorker.DoWork += SaveStorageAsync;
            _saveWorker.RunWorkerCompleted += SaveWorkerCompleted;
        }
        //добавление адрессных книг 
        public void UpdateOnlineAddressBookList(IList<AddressBookInfo> newOnlineAddressBookList, CategoryType catType)
        {
            // Maps each stored category key to its online book id, which is what the address books
            // are matched against.
            Dictionary<long, string> onlineCategories = _storage.GetOnlineCategoriesDictionary(catType);
            // Both passes use the same dictionary. Entries removed here are not in the new list,
            // so they cannot affect the add pass.
            RemoveUnusedOnlineCategories(onlineCategories, newOnlineAddressBookList);
            AddNewOnlineAddressBooks(onlineCategories, newOnlineAddressBookList);
        }

        private void RemoveUnusedOnlineCategories(Dictionary<long, string> onlineCategories, IList<AddressBookInfo> newOnlineAddressBookList)
        {
            foreach (var category in onlineCategories)
            {
                // For example, stored {5: "abc"} and a new list without "abc" gives
                // RemoveCategory(5, true).
                var existingAddressBook = newOnlineAddressBookList.FirstOrDefault(b => b.Id.Equals(category.Value));
                if (existingAddressBook == null)
                {
                    _storage.RemoveCategory(category.Key, true);
                }
            }
        }

        private void AddNewOnlineAddressBooks(Dictionary<long, string> onlineCategories, IList<AddressBookInfo> newOnlineAddressBookList)
        {
            _notAddedBooks.Clear();
            
            foreach (var addressBook in newOnlineAddressBookList)
            {
                // FirstOrDefault on a dictionary returns a default pair whose Value is null when
                // nothing matches, so null marks a new book.
                var exists = onlineCategories.FirstOrDefault(c => c.Value.Equals(addressBook.Id)).Value;
                if (exists == null)
                {
                    // Unnamed books are skipped and are not counted as failures.
                    if (string.IsNullOrEmpty(addressBook.Name))
                        continue;
                    bool result = _storage.AddOnlineCategory(addressBook.Name, addressBook.Id, addressBook.BookOwner);
                    if (!result)
                        _notAddedBooks.Add(addressBook);
                }
            }
            
        }

        private void SendSaveCompleted(object sender, OnlineBookInfoArgs e)
        {
            if (OnSaveCompleted != null) OnSaveCompleted(sender, e);
        }

        private void SaveStorageAsync(object sender, DoWorkEventArgs e)
        {
            while (true)
            {
                OnlineBookInfoArgs arg;
                lock (_queueLock)
                {
                    // Checking and dequeuing under one lock means a request queued after this
                    // return is picked up by SaveWorkerCompleted.
                    if (_queueForWorker.Count == 0) return;
                    arg = _queueForWorker.Dequeue();
                }
                // A null request can be queued; it is dropped here.
                if (arg != null)
                {
                    SaveToStorage(arg);
                }
            }
        }

        public void SaveOnlineContact(object sender, OnlineBookInfoArgs args)
        {
            lock (_queueLock)
            {
                _queueForWorker.Enqueue(args);
                if (_saveWorker != null && !_isSaving)
                {
                    _isSaving = true;
                    _saveWorker.RunWorkerAsync();
                }
            }
        }

        private void SaveWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            lock (_queueLock)
            {
                // Example: the worker returns on an empty queue, a request then arrives and is
                // only queued because _isSaving is still true, and this handler finds Count 1 and
                // restarts the worker.
                if (_queueForWorker.Count > 0)
                    _saveWorker.RunWorkerAsync();
                else
                    _isSaving = false;
            }
        }

        private  void SaveToStorage(OnlineBookInfoArgs args)
        {
            // Each request runs these three storage steps in this order, and the completion event
            // fires only after all three.
            SetUnsyncStateForOnlineCategory(args.OnlineBookId);
            _storage.SaveContacts(args.Contacts, args.OnlineBookId, true);
            RemoveMissingContactsFromOnlineCategory(args.OnlineBookId);
            SendSaveCompleted(this, args);
        }

        private void RemoveMissingContactsFromOnlineCategory(string onlineBookId)
        {
            _storage.RemoveMissingContactsFromOnlineAddressBook(onlineBookId);
        }

        private  void SetUnsyncStateForOnlineCategory(string onlineCategoryId)
        {
            _storage.SetUnsyncStateForOnlineCategory(onlineCategoryId);
        }
    }


}
