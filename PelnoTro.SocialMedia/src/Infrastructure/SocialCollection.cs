/*
 * An observable timeline collection that marshals every change to one dispatcher at data-binding
 * priority and makes it under a reader-writer lock. Inserts go through the subclass's
 * CheckExistID, so duplicates are dropped silently, and the Adding event fires just before an
 * accepted item is added. Moves and removals with indexes out of range are ignored instead of
 * throwing.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading;
using System.Windows.Threading;
using ElleLia.SocialMedia;

namespace PelnoTro.SocialMedia.Infrastructure
{
    public abstract class SocialCollection<T> : ObservableCollection<T> 
        where T : ITimeLineContent
    {
        private readonly ReaderWriterLockSlim _lock;

        /// <summary>
        /// Static, so it is captured once per closed generic type on the thread that initializes
        /// that type, and every instance marshals to it.
        /// </summary>
        private static readonly Dispatcher RDispatcher = Dispatcher.CurrentDispatcher;

        public event EventHandler<SocialItemArgs<T>> Adding;

        protected SocialCollection()
        {
            _lock = new ReaderWriterLockSlim();
        }

        protected override void ClearItems()
        {
            Action action = () =>
            {
                _lock.EnterWriteLock();
                try
                {
                    base.ClearItems();
                }
                finally
                {
                    _lock.ExitWriteLock();
                }
            };
            RDispatcher.InvokeIfRequired(action, DispatcherPriority.DataBind);
        }

        /// <summary>
        /// Add calls this with index equal to Count; a duplicate leaves the collection unchanged
        /// and raises neither Adding nor a change notification.
        /// </summary>
        protected override void InsertItem(int index, T item)
        {
            Action action = () =>
            {
                _lock.EnterWriteLock();

                try
                {
                    //Note: check duplicates
                    if (!CheckExistID(item))
                    {
                        // Adding runs while the write lock is held, so a handler that changes this
                        // collection would throw LockRecursionException under the lock's default
                        // no-recursion policy.
                        AddingHandler(item);
                        base.InsertItem(index, item);
                    }
                }
                finally
                {
                    _lock.ExitWriteLock();
                }
            };
            RDispatcher.InvokeIfRequired(action, DispatcherPriority.DataBind);
        }

        protected abstract bool CheckExistID(T post);

        protected override void MoveItem(int oldIndex, int newIndex)
        {
            Action action = () =>
            {
                _lock.EnterReadLock();
                int count = Count;
                _lock.ExitReadLock();

                // Moving from or to an index at or past Count, or onto the same index, does
                // nothing; with 3 items, Move(1, 3) is ignored.
                if (oldIndex >= count || newIndex >= count || oldIndex == newIndex)
                    return;

                _lock.EnterWriteLock();
                try
                {
                    base.MoveItem(oldIndex, newIndex);
                }
                finally
                {
                    _lock.ExitWriteLock();
                }
            };
            RDispatcher.InvokeIfRequired(action, DispatcherPriority.DataBind);
        }

        protected override void RemoveItem(int index)
        {
            Action action = () =>
            {
                // An index past the end is ignored rather than throwing.
                if (index >= Count)
                    return;

                _lock.EnterWriteLock();
                try
                {
                    base.RemoveItem(index);
                }
                finally
                {
                    _lock.ExitWriteLock();
                }
            };
            RDispatcher.InvokeIfRequired(action, DispatcherPriority.DataBind);
        }

        protected override void SetItem(int index, T item)
        {
            Action action = () =>
            {
                _lock.EnterWriteLock();
                try
                {
                    base.SetItem(index, item);
                }
                finally
                {
                    _lock.ExitWriteLock();
                }

            };

            RDispatcher.InvokeIfRequired(action, DispatcherPriority.DataBind);
        }

        private void AddingHandler(T item)
        {
            if (Adding != null)
                Adding(this, new SocialItemArgs<T>(item));
        }
    }
}
