/*
 * Starts RestSharp requests asynchronously and keeps their handles in a concurrent bag, so that
 * every request still pending can be aborted at once, as Connector does when disconnecting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RestSharp;
using System.Collections.Concurrent;

namespace LyncWrapper
{
    public class AsyncWorker
    {
        /// <summary>
        /// Звпускает асинхроную задачу на работу к серверу. Если client или reguest null, то метод не сработает. request может быть не проинциализарован.
        /// В самом конце вернет обрабоотаный респонс всем подписчикам.
        /// </summary>
        /// <param name="client">Объект клиента. Не может быть null</param>
        /// <param name="request">Объект запроса. Не может быть null</param>
        /// <param name="callback">Обратный вызов, в котором будут пердоваться обработаные данные клиенту</param>
        public void MakeAsync(IRestClient client, IRestRequest request, Action<IRestResponse> callback)
        {
            // With a null client or request the method returns without calling the callback, so
            // the caller never hears back.
            if (client == null)
            {
                return;
            }

            if (request == null)
            {
                return;
            }

            bool done = false;
            RestRequestAsyncHandle handle = null;
            handle = client.ExecuteAsync(request, response => 
            {
                // Removes the handle of this finished request from the bag, keeping only the
                // requests still pending. If the handle is not added yet, it will not be added.
                lock (_lock)
                {
                    done = true;
                    if (handle != null)
                    {
                        RemoveHandle(handle);
                    }
                }
                callback(response);
            });

            lock (_lock)
            {
                if (!done)
                {
                    _concurrentBag.Add(handle);
                }
            }
        }

        private void RemoveHandle(RestRequestAsyncHandle handle)
        {
            List<RestRequestAsyncHandle> rest = new List<RestRequestAsyncHandle>();
            RestRequestAsyncHandle item;
            while (_concurrentBag.TryTake(out item))
            {
                if (!ReferenceEquals(item, handle))
                {
                    rest.Add(item);
                }
            }
            foreach (RestRequestAsyncHandle r in rest)
            {
                _concurrentBag.Add(r);
            }
        }

        private readonly object _lock = new object();

        public virtual void Abort()
        {
            // The bag is copied under the lock first because completion callbacks may rebuild it
            // during the loop. The handles are not removed here.
            List<RestRequestAsyncHandle> handles;
            lock (_lock)
            {
                handles = _concurrentBag.Select(r => r).ToList();
            }

            foreach (RestRequestAsyncHandle item in handles)
            {
                item.Abort();
            }
        }

        protected ConcurrentBag<RestRequestAsyncHandle> _concurrentBag = new ConcurrentBag<RestRequestAsyncHandle>();
    }
}
