/*
 * Wraps a Queue<T> so that enqueue and dequeue each run under a shared lock.
 */
using System.Collections.Generic;

namespace ElleLia.Common
{
    public class ThreadSaveQueue<T>
    {
        public ThreadSaveQueue()
        {
            _queue = new Queue<T>();
        }

        #region THREAD SAVE METHODS

        /// <summary>
        /// A private lock object, so outside code cannot take the same lock.
        /// </summary>
        private readonly object _syncObj = new object();
        private Queue<T> _queue;

        public int Count
        {
            get { return _queue.Count; }
        }

        public void Enqueue(T item)
        {
            lock (_syncObj)
            {
                _queue.Enqueue(item);
            }
        }

        /// <summary>
        /// Queue&lt;T&gt;.Dequeue throws InvalidOperationException when the queue is empty.
        /// </summary>
        public T Dequeue()
        {
            T queueItem;

            lock (_syncObj)
            {
                queueItem = _queue.Dequeue();
            }

            return queueItem;
        }

        #endregion      
    }
}
