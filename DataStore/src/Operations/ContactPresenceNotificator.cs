/*
 * Collects presence changes for contacts and raises them in batches from a timer, dropping any
 * entry that a later entry for the same contact and buddy type supersedes. Callers push entries
 * with AddChangedPresenceContact. On each ten-second tick, CheckNewDataForNotify drains
 * WaitForVerification under the shared padlock and keeps only the last entry for each name and
 * buddy type. It then hands the survivors to RaiseNotifyForEachContact, which fires
 * PresenceUpdateEvent once per entry and restarts the timer. Instance lazily creates one shared
 * notificator, guarded by the same padlock.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using DataStore.Events;

namespace DataStore.Operations
{
    public class ContactPresenceNotificator
    {
        #region Events

        public event EventHandler<ContactChangeBuddyStatusArgs> PresenceUpdateEvent;

        #endregion

        #region Fields

        /// <summary>
        /// Timer interval in milliseconds, so a check runs every 10 seconds.
        /// </summary>
        readonly int TimeToCheck = 10000;
        System.Timers.Timer aTimer;

        private static ContactPresenceNotificator _notificator = null;

        private DataForNotificate contactData;
        public Queue<DataForNotificate> WaitForVerification = new Queue<DataForNotificate>();
        private Queue<DataForNotificate> readyForNotify = new Queue<DataForNotificate>();

        private static readonly object padlock = new object();

        #endregion

        #region Constructors

        public ContactPresenceNotificator()
        {
            // System.Timers.Timer raises Elapsed on a thread-pool thread, so the handler runs
            // alongside callers of AddChangedPresenceContact; both take padlock around queue
            // changes.
            aTimer = new System.Timers.Timer(TimeToCheck);
            aTimer.Elapsed += new ElapsedEventHandler(CheckNewDataForNotify);
            aTimer.Enabled = true;
        }

        #endregion

        #region Methods

        private void CheckNewDataForNotify(object sender, ElapsedEventArgs e)
        {
            if (WaitForVerification.Count > 0)
            {
                // The timer is paused while a batch is handled and is re-enabled only at the end
                // of RaiseNotifyForEachContact. This stops a new tick from starting another batch
                // while this one is still being raised.
                aTimer.Enabled = false;
                lock (padlock)
                {

                    // The count is captured before the loop because every iteration dequeues one
                    // entry and shrinks Count.
                    var numberToCheck = WaitForVerification.Count;
                    for (var i = 0; i < numberToCheck; i++)
                    {
                        //get first Object in queue and make him last
                        contactData = WaitForVerification.Dequeue();
                        // Only the entries still behind this one are scanned, and an entry
                        // survives when none of them shares its name and buddy type, whatever the
                        // status. For example, A/online, A/away, B/online yields A/away then
                        // B/online. The last entry dequeued is always kept.
                        var isEquals = false;

                        //check to be sure what there have no dublicates in the queue;
                        foreach (var obj in WaitForVerification)
                        {
                            // if exists the same Notification in Queue || or alredy gone to raise an event
                            if (contactData.Equals(obj) == 0 || contactData.Equals(obj) == -1)
                            {
                                isEquals = true;
                                break;
                            }
                        }

                        if (!isEquals)
                        {
                            // Survivors keep their original queue order.
                            readyForNotify.Enqueue(contactData);
                        }
                    }
                }
                // Events are raised after the lock is released, so a handler that calls
                // AddChangedPresenceContact does not wait on padlock.
                if (readyForNotify.Count > 0)
                {
                    RaiseNotifyForEachContact(readyForNotify);
                }
            }
        }

        /// <summary>
        ///     Creates an event for ever object in Queue and clearing the Queue.
        /// </summary>
        /// <param name="readyForNotify"> A queue of all presence updates for now.</param>
        private void RaiseNotifyForEachContact(Queue<DataForNotificate> readyForNotify)
        {
            foreach (var contact in readyForNotify)
            {
                // The subscriber check is made per entry; with no subscribers the batch is simply
                // discarded by the Clear below.
                if (PresenceUpdateEvent != null)
                    PresenceUpdateEvent(this, new ContactChangeBuddyStatusArgs(contact.ContactName,
                                                                               contact.ContactBuddyTape,
                                                                               contact.ContactStatus));
            }
            aTimer.Enabled = true;
            // Emptying the batch queue here means the next tick starts from an empty
            // readyForNotify.
            readyForNotify.Clear();
        }

        public static ContactPresenceNotificator Instance
        {
            get
            {
                // The outer test skips locking once the instance exists. The inner test stops two
                // threads that both saw null from each building an instance with its own timer.
                if (_notificator == null)
                {
                    lock (padlock)
                    {
                        if (_notificator == null)
                        {
                            _notificator = new ContactPresenceNotificator();
                        }
                    }
                }
                return _notificator;
            }
        }

        public void AddChangedPresenceContact(string contactDisplayName, string buddyType, string presenceStatus)
        {
            lock (padlock)
            {
                // Entries are only queued here; deduplication and notification wait for the next
                // timer tick.
                WaitForVerification.Enqueue(new DataForNotificate(contactDisplayName, buddyType, presenceStatus));
            }
        }

        #endregion
    }
}
