/*
 * Stores call, instant message, SMS and file transfer history rows through short-lived Entity
 * Framework contexts, one per public call. It also tracks which rows each external synchronizer
 * still has to process. Writes go through a private Add or Update step, which saves the row and
 * then raises a sync event and an add or update event. Listeners receive the changed rows as
 * DataTables built by FillHistory, where Sync is recomputed from the Groupwise queue. Instant
 * messages can also be queued and written later on a BackgroundWorker, with ordinary and
 * secure-chat items kept in separate queues. Queue entries are removed when a synchronizer reports
 * items as done, and update events are then raised again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using DataStore.Operations;
using NLog;
using ElleLia.Common;
using ElleLia.Enums;
using ElleLia.SoapEngine.Data;

namespace DataStore.HistoryProcessing
{
    /// <summary>
    /// Singleton that all history reads, writes and sync-queue changes go through. Every public
    /// method opens its own ObvoRiaEntities on the default connection string and disposes it
    /// before returning, except the overloads that take a caller's context.
    /// </summary>
    public class HistoryMap
    {
        private readonly Logger _logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Shared contact and buddy helper, used for buddy-type lookups and contact updates that
        /// this class hands off.
        /// </summary>
        private readonly ContactListMethods _storage = ContactListMethods.Instance;

        private static HistoryMap _instance;
        /// <summary>
        /// Created on the first access and reused after that, so event subscriptions and the save
        /// queues belong to this one object.
        /// </summary>
        public static HistoryMap Instance => _instance ?? (_instance = new HistoryMap());

        /// <summary>
        /// Drains both IM queues through StoreItemsFromList. It is started by AddIMAsync and
        /// AddSecureChatIMAsync only when it is not already running.
        /// </summary>
        private readonly BackgroundWorker _backgroundSaveThread;

        /// <summary>
        /// Ordinary IM items waiting for the background worker. They are written with Add, so
        /// IsSecure is left unset.
        /// </summary>
        private ThreadSaveQueue<IMSaveData> _IMItemsForSaving;
        /// <summary>
        /// Secure-chat IM items waiting for the background worker. They are written with
        /// AddSecureChat, which sets IsSecure to true.
        /// </summary>
        private ThreadSaveQueue<IMSaveData> _secureChatIMItemsForSaving;
        /// <summary>
        /// Read by the public GetNotSyncHistory. While false, rows with IsSecure set to true are
        /// left out of what synchronizers receive.
        /// </summary>
        public bool SecureChatItemsNeedSync { get; set; }

        /// <summary>
        /// Marked obsolete as an error, so any call to it is rejected at build time. It selects IM
        /// rows by linked contact id instead of by remote party id.
        /// </summary>
        [Obsolete("Replaced by another method", true)]
        public List<History> GetLastImHistoryForContact(long contactId, string accountType, int maxRecordsCount)
        {
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                // Entity SQL parameters are bound by name, so the order in this array does not
                // matter.
                var parameters = new[]
                                     {
                                         new System.Data.Entity.Core.Objects.ObjectParameter("contactId", contactId),
                                         new System.Data.Entity.Core.Objects.ObjectParameter("accountType", accountType),
                                         new System.Data.Entity.Core.Objects.ObjectParameter("limit", maxRecordsCount)
                                     };
                var hist = dataStore
                    .CreateQuery<History>(@"SELECT VALUE History FROM ObvoRiaEntities.Histories AS History
                                WHERE
                                    History.Contact.Id = @contactId
                                AND
                                    History.Buddy_Types.Buddy_Type_Title = @accountType
                                AND
                                    History.Event_Type = 'IM'
                                ORDER BY History.Event_Time DESC
                                LIMIT @limit", parameters)
                    .Include("Buddy_Types")
                    .Include("Contact")
                    .Execute(System.Data.Entity.Core.Objects.MergeOption.AppendOnly);
                // The query sorts newest first so that LIMIT keeps the most recent rows, and
                // Reverse returns them oldest first.
                return hist.Reverse().ToList();
            }
        }

        /// <summary>
        /// Returns up to maxRecordsCount IM rows for one remote party id and buddy type title,
        /// oldest first, with Buddy_Types and Contact already loaded.
        /// </summary>
        public List<History> GetLastImHistoryForRemoteContact(string remoteContactId, string accountType, int maxRecordsCount)
        {
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                var parameters = new[]
                                     {
                                         new System.Data.Entity.Core.Objects.ObjectParameter("remoteContact", remoteContactId),
                                         new System.Data.Entity.Core.Objects.ObjectParameter("limit", maxRecordsCount),
                                         new System.Data.Entity.Core.Objects.ObjectParameter("accountType", accountType)
                                     };
                // Newest-first order plus LIMIT picks the latest rows. With a limit of 3 and
                // messages at times 1 to 5, the query yields 5, 4, 3.
                var hist = dataStore
                    .CreateQuery<History>(@"SELECT VALUE History FROM ObvoRiaEntities.Histories AS History
                                WHERE
                                    History.Remote_Party_Id = @remoteContact
                                AND
                                    History.Buddy_Types.Buddy_Type_Title = @accountType
                                AND
                                    History.Event_Type = 'IM'
                                ORDER BY History.Event_Time DESC
                                LIMIT @limit", parameters)
                    .Include("Buddy_Types")
                    .Include("Contact")
                    .Execute(System.Data.Entity.Core.Objects.MergeOption.AppendOnly);
                // Reverse turns 5, 4, 3 into 3, 4, 5. ToList runs the query while the context is
                // still open, so callers can enumerate the result after disposal.
                return hist.Reverse().ToList();
            }

        }

        /// <summary>
        /// Internal, so instances normally come from Instance. It only wires up the worker and the
        /// two queues, and nothing runs until an async add starts the worker.
        /// </summary>
        internal HistoryMap()
        {
            _backgroundSaveThread = new BackgroundWorker();

            _IMItemsForSaving = new ThreadSaveQueue<IMSaveData>();
            _secureChatIMItemsForSaving = new ThreadSaveQueue<IMSaveData>();

            _backgroundSaveThread.DoWork += StoreItemsFromList;
        }

        /// <summary>
        /// Runs on the BackgroundWorker thread. It empties the ordinary queue first and then the
        /// secure-chat queue. Each item becomes its own saved row and raises the same events a
        /// synchronous add would.
        /// </summary>
        private void StoreItemsFromList(object sender, DoWorkEventArgs e)
        {
            // The loop checks Count again on each pass, so items enqueued while the worker is
            // still running are picked up in the same run.
            while (_IMItemsForSaving.Count > 0)
            {
                IMSaveData item = null;
                {
                    item = _IMItemsForSaving.Dequeue();
                }

                // The event type is fixed to IM and the duration is null, matching AddIM.
                Add(item.AccountName, item.AccountType, "IM", item.RemotePartyId, item.ContactId, item.Date, null, item.MessageDirection, item.Text);
            }


            while (_secureChatIMItemsForSaving.Count > 0)
            {
                IMSaveData item = null;
                {
                    item = _secureChatIMItemsForSaving.Dequeue();
                }

                // Same path as above, except that AddSecureChat marks the stored row with IsSecure
                // set to true.
                AddSecureChat(item.AccountName, item.AccountType, "IM", item.RemotePartyId, item.ContactId, item.Date, null, item.MessageDirection, item.Text);
            }

            // Ordinary items enqueued while the secure-chat queue was being drained are handled
            // in this same run.
            if (_IMItemsForSaving.Count > 0)
            {
                StoreItemsFromList(sender, e);
            }
        }

        /// <summary>
        /// Raised with a contact id after all history of that contact has been removed.
        /// </summary>
        public event HistoryClear HistoryClearEvent;
        /// <summary>
        /// Raised with the contact id after a new row is saved, but only when that id is greater
        /// than zero.
        /// </summary>
        public event HistoryAdd HistoryAddEvent;
        public event EventHandler<EventAddHistoryArgs> OnUpdateHistoryEvent;
        public event EventHandler<EventAddHistoryArgs> OnAddHistoryEvent;
        public event EventHandler<EventRemoveHistoryArgs> OnRemoveHistoryEvent;
        public event EventHandler<EventAddSynchHistory> OnAddToSynchEvent;
        /// <summary>
        /// Starts with an empty handler, so CallSyncEventRaise can invoke it without a null check.
        /// </summary>
        public event EventHandler OnCallsSynchronizationNedded = delegate { };

        /// <summary>
        /// Maps a change kind to its event. Add and Update send the rows as a DataTable built by
        /// FillHistory, which opens a second context to read the Groupwise queue. Remove sends only
        /// the ids. The table is built only when someone is subscribed.
        /// </summary>
        private void RaiseHistoryEvents(IEnumerable<History> histories, Operations.OperationType action)
        {
            switch (action)
            {
                case Operations.OperationType.Add:
                    if (OnAddHistoryEvent != null)
                    {
                        var historyToEvent = FillHistory(histories);
                        OnAddHistoryEvent(this, new EventAddHistoryArgs(historyToEvent));
                    }

                    break;
                case Operations.OperationType.Update:
                    if (OnUpdateHistoryEvent != null)
                    {
                        var historyToEvent = FillHistory(histories);
                        OnUpdateHistoryEvent(this, new EventAddHistoryArgs(historyToEvent));
                    }

                    break;
                case Operations.OperationType.Remove:
                    if (OnRemoveHistoryEvent != null)
                    {
                        // The Select is lazy, so the ids are read from histories when the remove
                        // handlers enumerate them.
                        var deleteItems = histories.Select(p => p.Id);
                        RaiseDeleteHistoryEvent(deleteItems);
                    }
                    break;
            }
        }

        /// <summary>
        /// Tells listeners that a single row may need to go to the synchronizers. Only the id is
        /// passed, and listeners reload the row themselves.
        /// </summary>
        private void RaiseHistorySynchEvent(long historyId)
        {
            if (OnAddToSynchEvent != null)
            {
                OnAddToSynchEvent(this, new EventAddSynchHistory(historyId));
            }
        }

        /// <summary>
        /// Public entry for raising the sync event after a row was changed elsewhere, as
        /// UpdateRowInHistory does.
        /// </summary>
        public void CallsHistoryRowUpdate(long historyId)
        {
            RaiseHistorySynchEvent(historyId);
        }

        /// <summary>
        /// Lets outside code send Update events for rows it changed itself. The rows need
        /// Buddy_Types and Contact available, because FillHistory reads both.
        /// </summary>
        public void RaiseHistoryUpdateEvent(IEnumerable<History> histories)
        {
            RaiseHistoryEvents(histories, Operations.OperationType.Update);
        }

        private void RaiseDeleteHistoryEvent(IEnumerable<long> historiesId)
        {
            if (OnRemoveHistoryEvent != null)
            {
                OnRemoveHistoryEvent(this, new EventRemoveHistoryArgs(historiesId));
            }
        }

        /// <summary>
        /// Wraps CreateBuddy and logs any failure, including one level of inner exception, instead
        /// of throwing. No SaveChanges happens here, so the caller must save dataStore for the
        /// buddy to be stored.
        /// </summary>
        public void CreateNewBuddy(ObvoRiaEntities dataStore, Contact contact, ElleLia.Enums.BuddyType buddyType, string buddy1)
        {
            try
            {
                CreateBuddy(dataStore, buddyType, contact, buddy1);
            }
            catch (Exception e)
            {
                _logger.Log(LogLevel.Error, e.Message);
                if (e.InnerException != null)
                    _logger.Log(LogLevel.Error, e.InnerException.Message);
            }
        }

        /// <summary>
        /// Builds a Buddy tied to the given contact, with its type taken from
        /// _storage.GetBuddyType. It returns null after logging if building the buddy throws.
        /// </summary>
        private Buddy CreateBuddy(ObvoRiaEntities dataStore, BuddyType type, Contact contact, string buddy1, bool isDefault = false)
        {
            try
            {
                Buddy newBuddy = new Buddy
                {
                    buddy1 = buddy1,
                    Contact = contact,
                    Is_Default_IM = isDefault,
                    Buddy_Types = _storage.GetBuddyType(dataStore, type, true)
                };

                return newBuddy;
            }
            catch (Exception e)
            {
                _logger.Log(LogLevel.Error, e.Message);
                if (e.InnerException != null)
                    _logger.Log(LogLevel.Error, e.InnerException.Message);

                return null;
            }
        }
        /// <summary>
        /// Adds a buddy and updates that contact's history only when the contact's category type id
        /// is 1 and no buddy with this name and type exists yet. Otherwise it changes nothing.
        /// </summary>
        public void CreateBuddyForContact(long contactId, string buddyName, BuddyType byddyType)
        {
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                var contact = _storage.GetContactById(dataStore, contactId, true, true);
                var exBuddy = _storage.GetBuddy(dataStore, buddyName, byddyType, false);
                if (contact.Category.Categories_Type.id == 1 && exBuddy == null)
                {
                    CreateBuddy(dataStore, byddyType, contact, buddyName);
                    // Runs before SaveChanges, so the new buddy and the history change are written
                    // in a single save.
                    _storage.UpdateHistory(dataStore, contact, buddyName);

                    dataStore.SaveChanges();
                }
            }
        }
        
        public void CallSyncEventRaise()
        {
            OnCallsSynchronizationNedded(this, new EventArgs());
        }

        /// <summary>
        /// Lets _storage update the chosen history row for the contact, saves, and then raises the
        /// sync event for the row. Any failure is logged and swallowed.
        /// </summary>
        public void UpdateRowInHistory(long contactId, long historyId)
        {
            try
            {
                using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
                {
                    _storage.UpdateSelectedRowInHistory(dataStore ,contactId, historyId);
                    dataStore.SaveChanges();
                    // Goes through the HistoryMap exposed by _storage rather than this, which
                    // raises the sync event on that instance's subscribers.
                    _storage.HistoryMap.CallsHistoryRowUpdate(historyId);
                }
            }
            catch (Exception e)
            {
                _logger.Log(LogLevel.Error, e.Message);
                if (e.InnerException != null)
                    _logger.Log(LogLevel.Error, e.InnerException.Message);
            }
        }

        /// <summary>
        /// Stores a new file location for a transfer row and saves it. It then raises the sync
        /// event and an Update event. All failures are logged and not rethrown.
        /// </summary>
        public void UpdateRowInTransferHistory(long historyId, string fileLocation)
        {
            try
            {

                using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
                {
                    _storage.UpdateFileLocationInTransferHistory(dataStore, fileLocation, historyId);
                    dataStore.SaveChanges();
                    RaiseHistorySynchEvent(historyId);
                    // GetHistory returns the whole Histories set, so the Update event carries a
                    // table of every stored row, not only the changed one.
                    RaiseHistoryEvents(GetHistory(dataStore), Operations.OperationType.Update);
                }
            }
            catch (IndexOutOfRangeException e)
            {
                // An IndexOutOfRangeException is logged with extra text appended to the message,
                // apart from the general handler below.
                _logger.Log(LogLevel.Error, e.Message + "Index of '|' is less than -1");
            }
            catch (Exception e)
            {
                _logger.Log(LogLevel.Error, e.Message);
                if (e.InnerException != null)
                    _logger.Log(LogLevel.Error, e.InnerException.Message);
            }
        }

        /// <summary>
        /// Synchronous IM write. It returns the new row id once the row is saved and the add and
        /// sync events have been raised.
        /// </summary>
        public long AddIM(string accountName, string accountType, string remotePartyId, long contactId, DateTime date, string messageDirection, string text)
        {
            return Add(accountName, accountType,"IM",remotePartyId, contactId, date, null, messageDirection, text);
        }

        /// <summary>
        /// Returns at once. The item is written later on the background worker, so no id is
        /// returned and events arrive on the worker thread.
        /// </summary>
        public void AddSecureChatIMAsync(string accountName, string accountType, string remotePartyId, long contactId, DateTime date, string messageDirection, string text)
        {
            var item = new IMSaveData(accountName, accountType, remotePartyId, contactId, date, messageDirection, text);
            _secureChatIMItemsForSaving.Enqueue(item);
            {
                // If the worker is already busy, the new item is left for its running loop, which
                // keeps dequeuing until Count is zero.
                if (!_backgroundSaveThread.IsBusy)
                {
                    _backgroundSaveThread.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Same queueing as AddSecureChatIMAsync, but for the ordinary queue, whose rows are stored
        /// without IsSecure.
        /// </summary>
        public void AddIMAsync(string accountName, string accountType, string remotePartyId, long contactId, DateTime date, string messageDirection, string text)
        {
            var item = new IMSaveData(accountName, accountType, remotePartyId, contactId, date, messageDirection, text);
            _IMItemsForSaving.Enqueue(item);
            {
                if (!_backgroundSaveThread.IsBusy)
                {
                    _backgroundSaveThread.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// SMS rows are stored under buddy type SIP, with an empty account and an empty status.
        /// </summary>
        public long AddSMS(string accountName, string remotePartyId, DateTime date, string text, long contactId)
        {
            return Add(string.Empty, "SIP", "SMS", remotePartyId, contactId, date, null, string.Empty, text);
        } 

        /// <summary>
        /// The call status is stored as Event_Status, the duration in Duration, and the text is
        /// left empty.
        /// </summary>
        public long AddCall(string accountName, string accountType, string remotePartyId, long contactId, DateTime dateBegin, int duration, string callStatus)
        {
            return Add(accountName, accountType,"CALL", remotePartyId, contactId, dateBegin, duration, callStatus, string.Empty);
        }  

        /// <summary>
        /// Duration is stored as 0 here, whereas IMs and SMS store null. The file details go in
        /// Text and the transfer status in Event_Status.
        /// </summary>
        public long AddFileTransferInHistory(string accountName, string accountType, string remotePartyId, long contactId, DateTime dateBegin, string transferStatus, string fileInfo)
        {
            return Add(accountName, accountType, "FILE", remotePartyId, contactId, dateBegin, 0, transferStatus, fileInfo);
        }

        /// <summary>
        /// Synchronous IM write for a chat message. A message of kind Secure is stored with
        /// IsSecure set, as AddSecureChat does. A duration of 0 is stored as null, as AddIM does;
        /// callers pass 0 for reserved, which is not stored.
        /// </summary>
        public long AddMessage(string accountName, string accountType, string remotePartyId, long contactId, string messageKind, string messageDirection, DateTime date, string text, int duration, int reserved)
        {
            int? storedDuration = duration > 0 ? duration : (int?)null;
            if (string.Equals(messageKind, BuddyType.Secure.ToString(), StringComparison.OrdinalIgnoreCase))
            {
                return AddSecureChat(accountName, accountType, "IM", remotePartyId, contactId, date, storedDuration, messageDirection, text);
            }

            return Add(accountName, accountType, "IM", remotePartyId, contactId, date, storedDuration, messageDirection, text);
        }

        /// <summary>
        /// Core write for all synchronous adds and queued ordinary IMs. The second parameter,
        /// buddyType, is looked up as a buddy type name, and the third, accountType, is stored as
        /// Event_Type. New rows always start with Sync and NeedSync set to false.
        /// </summary>
        private long Add(string accountName,string buddyType, string accountType, string remotePartyId, long contactId, DateTime date, int? duration, string messageDirection, string text)
        {
            // Clears the DateTimeKind without shifting the clock value, so the given local or UTC
            // time is stored as written.
            date = DateTime.SpecifyKind(date, DateTimeKind.Unspecified);
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                // A contactId of 0 or one with no match leaves Contact null. Such rows are later
                // listed by GetPhonesWithHistory and removed by ClearHistoryForPhone.
                var newHistoryItem = new History
                    {
                        Account = accountName,
                        Buddy_Types = _storage.GetBuddyTypesByName(dataStore, buddyType),
                        Event_Type = accountType,
                        Remote_Party_Id = remotePartyId,
                        Contact = dataStore.Contacts.FirstOrDefault(p => p.Id == contactId),
                        Event_Time = date,
                        Duration = duration,
                        Event_Status = messageDirection,
                        Text = text,
                        Sync = false,
                        NeedSync = false
                    };
                Add(dataStore, newHistoryItem);
                if (contactId > 0 && HistoryAddEvent != null)
                {
                    HistoryAddEvent(contactId);
                }

                // The Id is read after the inner Add has called SaveChanges, so it holds the key
                // the database assigned.
                return newHistoryItem.Id;
            }
        }

        /// <summary>
        /// Same as Add apart from IsSecure being set to true. It is used only by the background
        /// worker for secure-chat items.
        /// </summary>
        private long AddSecureChat(string accountName, string buddyType, string accountType, string remotePartyId, long contactId, DateTime date, int? duration, string messageDirection, string text)
        {
            date = DateTime.SpecifyKind(date, DateTimeKind.Unspecified);
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                var newHistoryItem = new History
                {
                    Account = accountName,
                    Buddy_Types = _storage.GetBuddyTypesByName(dataStore, buddyType),
                    Event_Type = accountType,
                    Remote_Party_Id = remotePartyId,
                    Contact = dataStore.Contacts.FirstOrDefault(p => p.Id == contactId),
                    Event_Time = date,
                    Duration = duration,
                    Event_Status = messageDirection,
                    Text = text,
                    Sync = false,
                    NeedSync = false,
                    IsSecure = true
                };
                Add(dataStore, newHistoryItem);
                if (contactId > 0 && HistoryAddEvent != null)
                {
                    HistoryAddEvent(contactId);
                }

                return newHistoryItem.Id;
            }
        }

        /// <summary>
        /// Saves before raising events. Listeners receive the stored id, and FillHistory can read
        /// the row from its own context.
        /// </summary>
        private void Add(ObvoRiaEntities dataStore, History history)
        {
            history.Add(dataStore);
            dataStore.SaveChanges();
            RaiseHistorySynchEvent(history.Id);

            RaiseHistoryEvents(new List<History> { history }, Operations.OperationType.Add);
        }

        /// <summary>
        /// Writes a changed row and announces it. When saveChanges is false, nothing is saved and
        /// no event is raised, so the caller must save dataStore.
        /// </summary>
        private void Update(ObvoRiaEntities dataStore, History history, bool saveChanges = true)
        {
            history.Update(dataStore);
            if (saveChanges)
            {
                try
                {
                    dataStore.SaveChanges();
                }
                catch (System.Data.Entity.Core.OptimisticConcurrencyException)
                {
                    // On a concurrency conflict, the row is refreshed with ClientWins so that the
                    // in-memory values overwrite the stored ones, and then saved once more. A
                    // second conflict is not caught.
                    dataStore.Refresh(System.Data.Entity.Core.Objects.RefreshMode.ClientWins, history);
                    dataStore.SaveChanges();
                }
                // Both references are loaded so that FillHistory can read Buddy_Types and Contact
                // when it builds the update table.
                history.Buddy_TypesReference.Load();
                history.ContactReference.Load();
                RaiseHistoryEvents(new List<History> { history }, Operations.OperationType.Update);
            }
        }

        public void UpdateNote(long historyId, string text)
        {
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                UpdateNote(dataStore, historyId, text);
            }
        }
        /// <summary>
        /// Replaces the row's text and resets Sync to false. An unknown id is ignored. The update
        /// event is raised before the sync event.
        /// </summary>
        private void UpdateNote(ObvoRiaEntities dataStore, long historyId, string text)
        {
            var history = GetHistoryById(dataStore, historyId);

            if (history != null)
            {
                history.Text = text;
                history.Sync = false;
                Update(dataStore, history);
                RaiseHistorySynchEvent(history.Id);
            }
        }

        public void UpdateHistoryDuration(long historyId, int duration)
        {
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                UpdateHistoryDuration(dataStore, historyId, duration);
            }
        }
        /// <summary>
        /// Stores the new duration and sets NeedSync to true, which differs from UpdateNote, where
        /// Sync is reset. An unknown id is ignored.
        /// </summary>
        private void UpdateHistoryDuration(ObvoRiaEntities dataStore, long historyId, int duration)
        {
            var history = GetHistoryById(dataStore, historyId);

            if (history != null)
            {
                history.Duration = duration;
        	    history.NeedSync = true;
                Update(dataStore, history);
                RaiseHistorySynchEvent(history.Id);
            }
        }

        /// <summary>
        /// Requires an existing history id. It stores the record path, saves through Update and
        /// then raises the sync event.
        /// </summary>
        public void SaveRecordPathInHistory(long historyId, string recordPath)
        {
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                var newHistoryItem = GetHistoryById(dataStore, historyId);
                newHistoryItem.record_path = recordPath;
                Update(dataStore, newHistoryItem);
                RaiseHistorySynchEvent(newHistoryItem.Id);
            }
        }

        public void UpdateContactInHistoryItem(long historyId, long contactId)
        {
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                UpdateContactInHistoryItem(dataStore, historyId, contactId);
            }
        }
        /// <summary>
        /// Links the row to another contact only when both the row and the contact exist. Otherwise
        /// nothing is saved and no event is raised.
        /// </summary>
        private void UpdateContactInHistoryItem(ObvoRiaEntities dataStore, long historyId , long contactId)
        {
            var history = GetHistoryById(dataStore, historyId);
            var newContact = dataStore.Contacts.FirstOrDefault(p => p.Id == contactId);

            if (history != null && newContact != null)
            {
                history.Contact = newContact;
                Update(dataStore, history);
                RaiseHistorySynchEvent(history.Id);
            }
        }

        /// <summary>
        /// Works in the caller's context and does not save, so no event is raised here. The caller
        /// must call SaveChanges on dataStore.
        /// </summary>
        public void UpdateContactInHistoryItem(ObvoRiaEntities dataStore, History history, Contact contact)
        {
            if (history != null && contact != null)
            {
                history.Contact = contact;
                Update(dataStore, history, false);
            }
        }

        public void UpdateHistorySync(long historyId, bool sync)
        {
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                UpdateHistorySync(dataStore, historyId, sync);
            }
        }
        /// <summary>
        /// Sets the Sync flag of one row and raises the usual update event through Update. Unlike
        /// the other setters, it raises no sync event.
        /// </summary>
        private void UpdateHistorySync(ObvoRiaEntities dataStore, long historyId, bool sync)
        {
            var history = GetHistoryById(dataStore, historyId);

            if (history != null)
            {
                history.Sync = sync;
                Update(dataStore, history);
            }
        }

        public void UpdateHistoriesSync(List<long> listMessageId, bool sync)
        {
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                UpdateHistoriesSync(dataStore, listMessageId, sync);
            }
        }
        /// <summary>
        /// Changes the Sync flag of many rows and saves them all at once at the end. Ids that are
        /// not found are skipped, and no events are raised.
        /// </summary>
        private void UpdateHistoriesSync(ObvoRiaEntities dataStore, IEnumerable<long> listMessageId, bool sync)
        {
            foreach (var message in listMessageId)
            {
                var history = GetHistoryById(dataStore, message);

                if (history != null)
                {
                    history.Sync = sync;
                    history.Update(dataStore);
                }
            }

            dataStore.SaveChanges();
        }

        private History GetHistoryById(ObvoRiaEntities dataStore, long historyId)
        {
            var historyItems = dataStore.Histories.FirstOrDefault(p => p.Id == historyId);
            return historyItems;
        }
        /// <summary>
        /// Returns the context's Histories set without running it. Enumerating it reads every row,
        /// so it must happen before the context is disposed.
        /// </summary>
        private IEnumerable<History> GetHistory(ObvoRiaEntities dataStore)
        {
            var historyItems = dataStore.Histories;
            return historyItems;
        }

        /// <summary>
        /// Returns the row's Text, or an empty string when the id is unknown or the text is null or
        /// empty. It never returns null.
        /// </summary>
        public string GetNoteByHistory(long historyId)
        {
            var result = string.Empty;
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                var history = GetHistoryById(dataStore, historyId);
                if (history != null) result = history.Text;
                if (string.IsNullOrEmpty(result))
                    result = string.Empty;
            }

            return result;
        }

        /// <summary>
        /// Removes and saves one row. No remove event is raised here, which is why DeleteItems
        /// raises one for the whole batch.
        /// </summary>
        private void Remove(ObvoRiaEntities dataStore, History history)
        {
            history.Remove(dataStore);
            dataStore.SaveChanges();
        }

        /// <summary>
        /// Removes every row linked to the contact together with its sync-queue entries, working in
        /// the caller's context. There is no SaveChanges here, so HistoryClearEvent is raised
        /// before the caller saves.
        /// </summary>
        public void RemoveHistoriesOfContact(ObvoRiaEntities dataStore,Contact contact)
        {
            var parameters = new[]
                {
                    new System.Data.Entity.Core.Objects.ObjectParameter("id", contact.Id),
                };

            var history =
                dataStore.CreateQuery<History>(@"SELECT VALUE History FROM ObvoRiaEntities.Histories AS History WHERE History.Contact.Id = @Id", parameters).
                    Include("Contact").Execute(System.Data.Entity.Core.Objects.MergeOption.AppendOnly).Select(p=>p);

            // Queue entries go first, so that no HistorySynchQueue row is left pointing at a
            // removed history.
            foreach (History cont in history)
            {
                RemoveSynchEventFromHistoryQueue(dataStore, cont.Id);
                cont.Remove(dataStore);
            }

            if (HistoryClearEvent != null)
            {
                HistoryClearEvent(contact.Id);
            }
        }

        /// <summary>
        /// Same removal as the overload that takes a context, but it opens its own context and
        /// saves before raising HistoryClearEvent.
        /// </summary>
        public void RemoveHistoriesOfContact(long contactId)
        {
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                RemoveHistoriesOfContact(dataStore, contactId);
            }
        }
        private void RemoveHistoriesOfContact(ObvoRiaEntities dataStore, long contactId)
        {
            var parameters = new[]
                {
                    new System.Data.Entity.Core.Objects.ObjectParameter("id", contactId),
                };

            var history =
                dataStore.CreateQuery<History>(@"SELECT VALUE History FROM ObvoRiaEntities.Histories AS History WHERE History.Contact.Id = @Id", parameters).
                    Include("Contact").Execute(System.Data.Entity.Core.Objects.MergeOption.AppendOnly).Select(p => p);

            foreach (History cont in history)
            {
                RemoveSynchEventFromHistoryQueue(dataStore, cont.Id);
                cont.Remove(dataStore);
            }
            dataStore.SaveChanges();

            if (HistoryClearEvent != null)
            {
                HistoryClearEvent(contactId);
            }
        }

        public void ClearHistory(string eventType)
        {
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                ClearHistory(dataStore, eventType);
            }
        }
        /// <summary>
        /// Removes every row with this exact event type and saves them in one go. A null or empty
        /// type does nothing. Queue entries are not touched, and no event is raised here.
        /// </summary>
        private void ClearHistory(ObvoRiaEntities dataStore, string eventType)
        {
            if (!string.IsNullOrEmpty(eventType))
            {
                var removeItems = dataStore.Histories.Where(p => p.Event_Type.Equals(eventType));
                foreach (History history in removeItems)
                {
                    history.Remove(dataStore);
                }
                dataStore.SaveChanges();
            }
        }

        public void ClearHistoryForPhone(string phone)
        {
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                ClearHistoryForPhone(dataStore, phone);
            }
        }
        /// <summary>
        /// Removes only rows for this remote id that have no linked contact, so rows already
        /// assigned to a contact stay. A null or empty phone does nothing.
        /// </summary>
        private void ClearHistoryForPhone(ObvoRiaEntities dataStore, string phone)
        {
            if (string.IsNullOrEmpty(phone)) return;

        	var removeItems = dataStore.Histories.Where(p => p.Remote_Party_Id.Equals(phone) && p.Contact == null);
            foreach (History history in removeItems)
            {
                history.Remove(dataStore);
            }
            dataStore.SaveChanges();
        }

        /// <summary>
        /// The ids are copied to a list first, so that the sequence is read only once and the same
        /// ids go into the remove event. Each RemoveHistory saves its own row. The event carries
        /// every requested id, including ones that were not found.
        /// </summary>
        public void DeleteItems(IEnumerable<long> idList)
        {
            var remIds = idList.ToList();
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                foreach (long id in remIds)
                {
                    RemoveHistory(dataStore, id);
                }
                dataStore.SaveChanges();
                RaiseDeleteHistoryEvent(remIds);
            }
        }

        /// <summary>
        /// Removes a single row if it exists. No remove event is raised.
        /// </summary>
        public void RemoveHistory(long id)
        {
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                RemoveHistory(dataStore, id);
            }
        }
        private void RemoveHistory(ObvoRiaEntities dataStore, long id)
        {
            var history = dataStore.Histories.FirstOrDefault(p => p.Id == id);
            if (history != null)
                Remove(dataStore, history);
        }

        /// <summary>
        /// All event types for the remote id, oldest first, in the short eight-column table.
        /// </summary>
        public DataTable GetHistoryForRemoteContact(string remoteContactId)
        {
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                var history = dataStore.Histories.Include("Contact").Include("Buddy_Types").Where(p => p.Remote_Party_Id.Equals(remoteContactId)).OrderBy(p => p.Event_Time);
                return FillContactHistory(history);
            }
        }
        
        /// <summary>
        /// All event types linked to the contact, oldest first, in the short eight-column table.
        /// </summary>
        public DataTable GetHistoryForContact(long contactId)
        {
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                var history = dataStore.Histories.Include("Contact").Include("Buddy_Types").Where(p => p.Contact.Id == contactId).OrderBy(p => p.Event_Time);
                return FillContactHistory(history);
            }
        }

        /// <summary>
        /// The start bound is exclusive and the end bound inclusive, so a row stamped exactly at
        /// startDate is left out.
        /// </summary>
        public DataTable GetHistoryForContactPeriod(long contactId, DateTime startDate, DateTime endDate)
        {
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                var history = dataStore.Histories.Include("Contact").Include("Buddy_Types").
                    Where(p => p.Contact.Id == contactId && p.Event_Time > startDate && p.Event_Time <= endDate).
                    OrderBy(p => p.Event_Time);

                return FillContactHistory(history);
            }
        }

        /// <summary>
        /// Selects one calendar day of the contact's rows, optionally IM only, in the full
        /// FillHistory table with the name set for Groupwise use. The rows are not sorted here.
        /// </summary>
        public DataTable GetHistoryForContact(long contactId, DateTime day, bool onlyIm)
        {
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                var startDay = day.Date;
                // For a day value at 14:30, startDay is 00:00 of that day and endDay is
                // 23:59:59.999. Because the filter uses < endDay, that last millisecond is
                // excluded.
                var endDay = startDay.AddDays(1).AddMilliseconds(-1);
                IEnumerable<History> history;
                if (onlyIm)
                {
                    history = dataStore.Histories.Include("Contact").
                        Include("Buddy_Types").
                        Where(p => p.Contact.Id == contactId && p.Event_Time >= startDay && p.Event_Time < endDay && p.Event_Type.Equals("IM"));
                }
                else
                {
                    history = dataStore.Histories.Include("Contact").
                        Include("Buddy_Types").
                        Where(p => p.Contact.Id == contactId && p.Event_Time >= startDay && p.Event_Time < endDay);
                }
                return FillHistory(dataStore, history, true);
            }
        }

        /// <summary>
        /// Same day window and IM filter as the contact version, but the rows are matched by remote
        /// party id and so include rows with or without a linked contact.
        /// </summary>
        public DataTable GetHistoryForRemoteContact(string remoteName, DateTime day, bool onlyIm)
        {
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                var startDay = day.Date;
                var endDay = startDay.AddDays(1).AddMilliseconds(-1);
                IEnumerable<History> historyQuery;
                if (onlyIm)
                {
                    historyQuery = dataStore.Histories.Include("Contact").
                        Include("Buddy_Types").
                        Where(p => p.Remote_Party_Id == remoteName && p.Event_Time >= startDay && p.Event_Time < endDay && p.Event_Type.Equals("IM"));
                }
                else
                {
                    historyQuery = dataStore.Histories.Include("Contact").
                        Include("Buddy_Types").
                        Where(p => p.Remote_Party_Id == remoteName && p.Event_Time >= startDay && p.Event_Time < endDay);
                }
                return FillHistory(dataStore, historyQuery, true);
            }
        }
 

        /// <summary>
        /// Both bounds are converted to UTC before comparing, and both are inclusive. The rows come
        /// back newest first. A null or empty eventType selects every event type.
        /// </summary>
        public DataTable GetHistory(string eventType, DateTime startInterval, DateTime endInterval)
        {
            var utcStartInterval = startInterval.ToUniversalTime();
            var utcEndInterval = endInterval.ToUniversalTime();
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                var history = !string.IsNullOrEmpty(eventType)
                                  ? dataStore.Histories.Include("Contact").Include("Buddy_Types").Where(
                                      p => p.Event_Type.Equals(eventType) && p.Event_Time >= utcStartInterval && p.Event_Time <= utcEndInterval).OrderByDescending(p => p.Event_Time)
                                  : dataStore.Histories.Include("Contact").Include("Buddy_Types").Where(
                                      p => p.Event_Time >= utcStartInterval && p.Event_Time <= utcEndInterval).OrderByDescending(p => p.Event_Time);
                return FillHistory(dataStore, history);
            }
        }

        /// <summary>
        /// Builds the short table used by the period and all-time queries. Every column is a string
        /// column, and there are no ids or sync columns.
        /// </summary>
        private DataTable FillContactHistory(IEnumerable<History> history)
        {
            DataTable dt = new DataTable();

            dt.Columns.Add("Text");
            dt.Columns.Add("Account_Type");
            dt.Columns.Add("Number");
            dt.Columns.Add("Event_Type");
            dt.Columns.Add("Event_Status");
            dt.Columns.Add("Time");
            dt.Columns.Add("Duration");
            dt.Columns.Add("RecordPath");

            foreach (History historyItem in history)
            {
                var row = dt.NewRow();
                row["Text"] = historyItem.Text;
                row["Account_Type"] = ResolveAccountType(historyItem.Remote_Party_Id ,historyItem.Buddy_Types);
                row["Number"] = historyItem.Remote_Party_Id;
                row["Event_Type"] = historyItem.Event_Type;
                row["Event_Status"] = historyItem.Event_Status;
                row["Time"] = historyItem.Event_Time;
                row["Duration"] = historyItem.Duration;
                row["RecordPath"] = historyItem.record_path;
                dt.Rows.Add(row);
            }

            return dt;
        }

        /// <summary>
        /// Returns the buddy type title, or an empty string when there is no type. For type id 2,
        /// remote ids that match the Facebook or Google domain checks are shown as those names
        /// instead.
        /// </summary>
        private string ResolveAccountType(string remotePartyId, Buddy_Types buddyType)
        {
            var accountTypeTitle = string.Empty;
            if (buddyType != null)
            {
                accountTypeTitle = buddyType.Buddy_Type_Title;
                if (buddyType.Id == 2)
                {
                    if (XmppDomainNames.IsFacebook(remotePartyId))
                        return BuddyTypeName.Facebook;
                    if (XmppDomainNames.IsGoogle(remotePartyId))
                        return BuddyTypeName.GoogleTalk;
                }
            }
            return accountTypeTitle;
        }
        /// <summary>
        /// Builds on the day query and keeps only rows with no linked contact. It drops the
        /// duration, record and sync columns, renames id, number and Content, and adds an empty
        /// Formated column.
        /// </summary>
        public DataTable GetImMessagesForRemoteContact(string contactId, DateTime requestedDate, bool onlyIm)
        {
            var dt = GetHistoryForRemoteContact(contactId, requestedDate, onlyIm);
            dt.Columns.Remove("Duration");
            dt.Columns.Remove("RecordPath");
            dt.Columns.Remove("Sync");
            dt.Columns.Remove("NeedSync");
            dt.Columns.Add("Formated");
            dt.Columns["Id"].ColumnName = "id";
            dt.Columns["Number"].ColumnName = "number";
            dt.Columns["Text"].ColumnName = "Content";
            // Removing a row shifts the later rows down. That is why i and j are both decremented:
            // with three rows and row 0 linked, i goes back to 0 and j to 2, and the old row 1 is
            // checked next.
            for (int j = dt.Rows.Count, i = 0; i < j; i++)
            {
                var row = dt.Rows[i];

                if (row["Contact_Id"] != DBNull.Value)
                {
                    dt.Rows.RemoveAt(i);
                    i--; j--; 
                    continue;
                }

                row["Formated"] = string.Empty;
            }
            return dt;
        }
        /// <summary>
        /// contactId must be numeric text, since Convert.ToInt64 throws on anything else. This
        /// version is IM only, also renames Time to time, and keeps every row.
        /// </summary>
        public DataTable GetImMessagesForContact(string contactId, DateTime requestedDate)
        {
            var cont = Convert.ToInt64(contactId);
            var dt = GetHistoryForContact(cont, requestedDate, true);
            dt.Columns.Remove("Duration");
            dt.Columns.Remove("RecordPath");
            dt.Columns.Remove("Sync");
            dt.Columns.Remove("NeedSync");
            dt.Columns.Add("Formated");
            dt.Columns["Id"].ColumnName = "id";
            dt.Columns["Number"].ColumnName = "number";
            dt.Columns["Time"].ColumnName = "time";
            dt.Columns["Text"].ColumnName = "Content";

            foreach (DataRow row in dt.Rows)
            {
                row["Formated"] = string.Empty;
            }
            return dt;
        }

        /// <summary>
        /// Used when raising events. It opens a context of its own, because the caller's context
        /// may already be disposed or may not be at hand.
        /// </summary>
        private DataTable FillHistory(IEnumerable<History> history, bool isForGwSync = false)
        {
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                return FillHistory(dataStore, history, isForGwSync);
            }
        }

        /// <summary>
        /// Ids of rows that still have queue entries for this synchronizer. Distinct collapses
        /// repeated entries for the same row.
        /// </summary>
        private List<long> GetHistoryQueueItemsId(ObvoRiaEntities dataStore, long groupwiseSynchronizerId)
        {
            return dataStore.HistorySynchQueues.Where(p => p.SynchronizerType.Id == groupwiseSynchronizerId).Select(p => p.History.Id).Distinct().ToList();
        }

        /// <summary>
        /// Builds the full fourteen-column table. Sync is true when the row has no pending
        /// Groupwise queue entry, whatever the stored Sync flag says. If no Groupwise type exists,
        /// the lookup uses id -1.
        /// </summary>
        private DataTable FillHistory(ObvoRiaEntities dataStore, IEnumerable<History> history, bool isForGwSync = false)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Name");
            dt.Columns.Add("Text");
            dt.Columns.Add("Account_Type");
            dt.Columns.Add("Number");
            dt.Columns.Add("Event_Type");
            dt.Columns.Add("Event_Status");
            dt.Columns.Add("Time", typeof(DateTime));
            dt.Columns.Add("Duration", typeof(long));
            dt.Columns.Add("RecordPath");
            dt.Columns.Add("Contact_Id");
            dt.Columns.Add("Id");
            dt.Columns.Add("Sync");
            dt.Columns.Add("NeedSync");
            dt.Columns.Add("Account");

            var groupwiseSynchrinizerId = GetSynchronizerId(dataStore, SynchronizerName.Groupwise);
            var groupwiseSyncItemIds = GetHistoryQueueItemsId(dataStore, groupwiseSynchrinizerId);

            foreach (History historyItem in history)
            {
                var row = dt.NewRow();
                row["Text"] = historyItem.Text;
                row["Account_Type"] = historyItem.Buddy_Types != null ? historyItem.Buddy_Types.Buddy_Type_Title : string.Empty;
                row["Number"] = historyItem.Remote_Party_Id;
                row["Event_Type"] = historyItem.Event_Type;
                row["Time"] = historyItem.Event_Time;
                row["Duration"] = historyItem.Duration ?? 0;
                row["RecordPath"] = historyItem.record_path;
                row["Id"] = historyItem.Id;
                // Contains is checked against an in-memory list for each row, so the queue is read
                // only once per table.
                row["Sync"] = !groupwiseSyncItemIds.Contains(historyItem.Id);
                row["Event_Status"] = historyItem.Event_Status;
                row["NeedSync"] = historyItem.NeedSync;
                row["Account"] = historyItem.Account;
                if (historyItem.Contact != null)
                {
                    row["Name"] = historyItem.Contact.Display_Name;
                    row["Contact_Id"] = historyItem.Contact.Id;
                }
                else
                {
                    // Rows with no contact show the remote id as Name only when isForGwSync is
                    // set; otherwise Name is empty and Contact_Id stays unset.
                    row["Name"] = isForGwSync ? historyItem.Remote_Party_Id : String.Empty;
                }

                dt.Rows.Add(row);
            }

            return dt;
        }

        /// <summary>
        /// Distinct ids of contacts that have at least one history row. ToList runs the query
        /// before the context is disposed.
        /// </summary>
        public IEnumerable<Int64> GetContactsWithHistory()
        {
            IEnumerable<long> result;
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                result = dataStore.Histories.
                    Include("Contacts").
                    Where(p => p.Contact != null).
                    Select(p => p.Contact.Id).
                    Distinct().
                    ToList();
            }
            return result;
        }
        /// <summary>
        /// Looks up the contact by id with Entity SQL and returns its display name, or an empty
        /// string when there is no match.
        /// </summary>
        public string ResolveName(long contactId)
        {
            string result;
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                var parameters = new[]
                {
                    new System.Data.Entity.Core.Objects.ObjectParameter("id", contactId),
                };

                var contact =
                    dataStore.CreateQuery<Contact>(@"SELECT VALUE Contact FROM ObvoRiaEntities.Contacts AS Contact
                                WHERE Contact.Id = @id", parameters).
                              Execute(System.Data.Entity.Core.Objects.MergeOption.AppendOnly).FirstOrDefault();


                result = contact != null ? contact.Display_Name : string.Empty;
            }
            return result;
        }

        /// <summary>
        /// Distinct remote ids of rows with no linked contact. These are the same rows
        /// ClearHistoryForPhone can remove.
        /// </summary>
        public IEnumerable<string> GetPhonesWithHistory()
        {
            IEnumerable<string> result;
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                result = dataStore.Histories.
                    Where(p => p.Contact == null).
                    Select(p => p.Remote_Party_Id).
                    Distinct().
                    ToList();
            }
            return result;
        }

        /// <summary>
        /// Sets NeedSync to true on every CALL row whose Sync is not true and whose NeedSync is
        /// false or null, and saves them all at once.
        /// </summary>
        public void CheckAndAllowCallSynchOnStart()
        {
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                var parameters = new[]
                    {
                        new System.Data.Entity.Core.Objects.ObjectParameter("EventType", "CALL")
                    };

                var histories = dataStore.CreateQuery<History>("SELECT VALUE History FROM ObvoRiaEntities.Histories AS History WHERE History.Sync != true && (History.NeedSync != true || History.NeedSync is NULL)&& History.Event_type = @EventType", parameters).
                    Execute(System.Data.Entity.Core.Objects.MergeOption.AppendOnly).Select(p => p);

                foreach (History history in histories)
                {
                    history.NeedSync = true;
                }
                dataStore.SaveChanges();
            }
        }

        /// <summary>
        /// Queues a row for a synchronizer only when both exist. The existing-entry check also
        /// requires the event type SMS, so rows of other types get a new queue entry on every call.
        /// </summary>
        public void PutHistoryToSync(long historyId, long synchronizerId)
        {
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                var syncType = dataStore.SynchronizerTypes.FirstOrDefault(p => p.Id == synchronizerId);
                var history = dataStore.Histories.FirstOrDefault(p => p.Id == historyId);
                if (syncType != null && history != null)
                {
                    var existItem = dataStore.HistorySynchQueues.FirstOrDefault(p => p.History.Id == historyId && p.History.Event_Type.Equals("SMS") && p.SynchronizerType.Id == synchronizerId);

                    if (existItem == null)
                    {
                        var newQueItem = new HistorySynchQueue();
                        newQueItem.History = history;
                        newQueItem.SynchronizerType = syncType;
                        newQueItem.Add(dataStore);
                        dataStore.SaveChanges();
                    }
                }
            }
        }

        /// <summary>
        /// Marks rows as done for one synchronizer by deleting their queue entries. It saves once,
        /// then raises an Update event for each row so that listeners see the recomputed Sync
        /// column.
        /// </summary>
        public void SetHistoryItemSynch(long synchronizerId, IEnumerable<long> historyIds)
        {
            // Copied to a list because the ids are used twice: once for deletion and once for
            // raising events.
            var itemsList = historyIds.ToList();
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                foreach (var historyId in itemsList)
                {
                    var historyIdsFromQueue = dataStore.HistorySynchQueues.Where(p => p.History.Id == historyId && p.SynchronizerType.Id == synchronizerId).ToList();
                    foreach (var id in historyIdsFromQueue)
                        id.Remove(dataStore);
                }
                dataStore.SaveChanges();
                RaiseEventAfterSynch(dataStore, itemsList);
            }
        }
        /// <summary>
        /// Same as the id overload, but the rows are matched by comparing the stored Guid text with
        /// guid.ToString(). Only rows that actually had an entry are passed to the events.
        /// </summary>
        public void SetHistoryItemSynch(long synchronizerId, IEnumerable<Guid> historyGuids)
        {
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                var itemsList = new List<long>();
                foreach (var guid in historyGuids)
                {
                    var guidStr = guid.ToString();
                    var historyIdsFromQueue = dataStore.HistorySynchQueues.Include("History").Where(p => p.History.Guid.Equals(guidStr) && p.SynchronizerType.Id == synchronizerId).ToList();
                    foreach (var id in historyIdsFromQueue)
                    {
                        itemsList.Add(id.History.Id);
                        id.Remove(dataStore);
                    }
                }
                dataStore.SaveChanges();
                RaiseEventAfterSynch(dataStore, itemsList);
            }
        }

        /// <summary>
        /// Removes queue entries for the row for every synchronizer. It does not save, so the
        /// caller's SaveChanges writes these removals together with the row removal.
        /// </summary>
        private void RemoveSynchEventFromHistoryQueue(ObvoRiaEntities dataStore, long historyId)
        {
            var historyIdsFromQueue = dataStore.HistorySynchQueues.Where(p => p.History.Id == historyId).ToList();
            foreach (var id in historyIdsFromQueue)
                id.Remove(dataStore);
        }

        /// <summary>
        /// Raises one Update event per row, loading its type and contact first so that FillHistory
        /// can read them. Ids that are no longer stored are skipped.
        /// </summary>
        private void RaiseEventAfterSynch(ObvoRiaEntities dataStore, IEnumerable<long> historyIds)
        {
            foreach (long historyId in historyIds)
            {
                var historyItem = dataStore.Histories.FirstOrDefault(p => p.Id == historyId);
                if (historyItem != null)
                {
                    historyItem.Buddy_TypesReference.Load();
                    historyItem.ContactReference.Load();
                    RaiseHistoryEvents(new List<History> { historyItem }, Operations.OperationType.Update);
                }
            }
        }

        /// <summary>
        /// Rows queued for one synchronizer and one event type. For the SalesForce synchronizer,
        /// rows without a contact are dropped.
        /// </summary>
        private IEnumerable<History> GetNotSyncHistory(long synchronizerTypeId, string eventType)
        {
            List<History> histories;

            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                histories = dataStore.HistorySynchQueues.Include("History").Where(p => p.History != null && p.SynchronizerType.Id == synchronizerTypeId && p.History.Event_Type == eventType).Select(p => p.History).ToList();


                foreach (var history in histories)
                {
                    if (history != null)
                    {
                        // References are loaded before the context is disposed, so callers can
                        // read Contact and Buddy_Types on the returned rows.
                        history.Buddy_TypesReference.Load();
                        history.ContactReference.Load();
                    }
                }
                return IsHistoryForSalesForce(dataStore, synchronizerTypeId) ? FilterEmptyContacts(dataStore, histories) : histories;
            }
        }

        /// <summary>
        /// Every queued row for the synchronizer except FILE rows. Secure-chat rows are included
        /// only while SecureChatItemsNeedSync is true. A row queued twice appears twice.
        /// </summary>
        public IEnumerable<History> GetNotSyncHistory(long synchronizerTypeId)
        {
            List<History> histories;
            List<History> resultHistories;
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                histories = dataStore.HistorySynchQueues.Include("History").Where(p =>
                    p.SynchronizerType.Id == synchronizerTypeId &&
                    p.History.Event_Type != "FILE").
                    Select(p => p.History).ToList();


                resultHistories = histories.Where(p => p != null).ToList();
                if (!SecureChatItemsNeedSync)
                {
                    // A null IsSecure counts as not secure, which keeps rows stored before the
                    // flag existed.
                    resultHistories = resultHistories.Where(h => h.IsSecure == null || h.IsSecure.Value == false).ToList();
                }
                

                foreach (var history in resultHistories)
                {
                    history.Buddy_TypesReference.Load();
                    history.ContactReference.Load();
                }
                // For SalesForce, rows without a contact are dropped after loading. For other
                // synchronizers, all rows are returned.
                return IsHistoryForSalesForce(dataStore, synchronizerTypeId) ? FilterEmptyContacts(dataStore, resultHistories) : resultHistories;
            }
        }
        
        /// <summary>
        /// Reloads the row by id in a new context and returns the address of its linked contact, or
        /// an empty string when the row or contact is missing.
        /// </summary>
        public string GetEmailForContactFromHistory(History historyItem)
        {
            var email = string.Empty;
            var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString);
            try
            {
                var history = dataStore.Histories.Where(p => p.Id == historyItem.Id).FirstOrDefault();
                if (history != null)
                {
                    history.ContactReference.Load();
                    if (history.Contact != null)
                    {
                        email = GetEmailForContact(dataStore,history.Contact.Id);
                    }
                }
            }
            finally
            {
                dataStore.Dispose();
            }
            return email;
        }
        public string GetEmailForContact(long contactId)
        {
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                return GetEmailForContact(dataStore, contactId);
            }
        }

        /// <summary>
        /// Loads the contact's buddies and their types, then returns buddy1 of the first buddy with
        /// type id 20. It returns an empty string when there is none.
        /// </summary>
        private string GetEmailForContact(ObvoRiaEntities dataStore,long contactId)
        {
            var result = string.Empty;
            var contact = dataStore.Contacts.FirstOrDefault(c => c.Id == contactId);
            if (contact != null && contact.Buddies != null)
            {
                // Buddies are loaded explicitly, and then each type reference, so that the Where
                // below can read Buddy_Types.Id in memory.
                contact.Buddies.Load();
                foreach(var buddy in contact.Buddies)
                {
                    buddy.Buddy_TypesReference.Load();
                }
                var buddyMail = contact.Buddies.Where(b => b.Buddy_Types.Id == 20).FirstOrDefault();
                if (buddyMail != null) result = buddyMail.buddy1;
            }

            return result;
        }

        /// <summary>
        /// Keeps only rows linked to a contact. dataStore is not used in the filter.
        /// </summary>
        private List<History> FilterEmptyContacts(ObvoRiaEntities dataStore, List<History> histories)
        {
            return histories.Where(p => p.Contact != null).ToList();
        }

        /// <summary>
        /// True only when the id matches the type named SalesForce. If that type is missing, the
        /// lookup gives -1.
        /// </summary>
        private bool IsHistoryForSalesForce(ObvoRiaEntities dataStore, long synchronizerTypeId)
        {
            return synchronizerTypeId == GetSynchronizerId(dataStore, SynchronizerName.SalesForce);
        }
       
        public IEnumerable<History> GetNotSyncSmsHistory(long synchronizerTypeId)
        {
            return GetNotSyncHistory(synchronizerTypeId, "SMS");
        }

        public IEnumerable<History> GetNotSyncCallHistory(long synchronizerTypeId)
        {
            return GetNotSyncHistory(synchronizerTypeId, "CALL");
        }

        public IEnumerable<History> GetNotSyncImHistory(long synchronizerTypeId)
        {
            return GetNotSyncHistory(synchronizerTypeId, "IM");
        }

        public long GetSynchronizerId(string synchronizerName)
        {
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                return GetSynchronizerId(dataStore, synchronizerName);
            }
        }

        /// <summary>
        /// Returns the id of the synchronizer type with this exact name, or -1 when there is none.
        /// </summary>
        private long GetSynchronizerId(ObvoRiaEntities dataStore, string synchronizerName)
        {
            var id = -1L;
            var syncType = dataStore.SynchronizerTypes.FirstOrDefault(p => p.SyncronizerTypeName.Equals(synchronizerName));

            if (syncType != null)
            {
                id = syncType.Id;
            }

            return id;
        }

        /// <summary>
        /// Adds the synchronizer type only when no type with that name exists, so repeated calls
        /// leave a single row.
        /// </summary>
        public void CheckOrAddSynchronizerType(string synchronizerName)
        {
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                var existItem = dataStore.SynchronizerTypes.FirstOrDefault(p => p.SyncronizerTypeName.Equals(synchronizerName));
                if (existItem == null)
                {
                    var synchType = new SynchronizerType
                        {
                            SyncronizerTypeName = synchronizerName
                        };
                    synchType.Add(dataStore);
                    dataStore.SaveChanges();
                }
            }
        }
    }
}
