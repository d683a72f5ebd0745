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

            RestRequestAsyncHandle handle = client.ExecuteAsync(request, response => 
            {
                // Takes one handle out of the bag for each finished request, keeping its size in
                // step with the requests still pending. A ConcurrentBag cannot remove a chosen
                // item, so the handle taken may belong to another request.
                _concurrentBag.TryTake(out handle);
                callback(response);
            });

            _concurrentBag.Add(handle);
        }

        public virtual void Abort()
        {
            // The bag is copied first because completion callbacks may take from it during the
            // loop. The handles are not removed here.
            List<RestRequestAsyncHandle> handles = _concurrentBag.Select(r => r).ToList();

            foreach (RestRequestAsyncHandle item in handles)
            {
                item.Abort();
            }
        }

        protected ConcurrentBag<RestRequestAsyncHandle> _concurrentBag = new ConcurrentBag<RestRequestAsyncHandle>();
    }
}
