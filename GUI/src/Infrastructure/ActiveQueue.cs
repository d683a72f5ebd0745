/*
 * A queue guarded by a lock that raises QueueChanged after each enqueue so listeners can dequeue.
 */
using System;
using System.Collections.Generic;

namespace GUI.Infrastructure
{
    public class ActiveQueue<T>
    {
        public event EventHandler QueueChanged;


        private readonly Queue<T> _queue;
        private readonly object _queueLock;

        public ActiveQueue()
        {
            _queue = new Queue<T>();
            _queueLock = new object();
        }

        public void Enuqueue(T item)
        {
            lock (_queueLock)
            {
                _queue.Enqueue(item);
            }
            // Raised outside the lock, on the thread that enqueued.
            if (QueueChanged != null)
            {
                QueueChanged(this, EventArgs.Empty);
            }
        }

        public T Dequeue()
        {
            T result;
            lock (_queueLock)
            {
                // Throws InvalidOperationException when the queue is empty.
                result = _queue.Dequeue();
            }
            return result;
        }
    }
}
