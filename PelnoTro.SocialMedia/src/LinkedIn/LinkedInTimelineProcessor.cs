/*
 * Fetches LinkedIn status updates from two feeds, the network's and the account's own, and keeps
 * the newest and oldest timestamp seen for each feed. Those bounds drive paging: "after" requests
 * fetch items newer than the newest seen, and "before" requests fetch items older than the oldest
 * seen. LoadMore and UpdateTimeline queue their work on the thread pool and query the network feed
 * first, then the own feed. Each request and the state change that follows it run under one lock.
 * Every non-empty parsed batch is raised through OnIncomingUpdates.
 */
using NLog;
using RestSharp;
using ElleLia.Common;
using ElleLia.SocialMedia.LinkedIn;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Threading;
namespace PelnoTro.SocialMedia.LinkedIn
{
    public class LinkedInTimelineProcessor
    {
        /// <summary>
        /// Page size for the first fetch of a feed and for every older-items fetch.
        /// </summary>
        private const int RDefaultTimelineRequestItemCount = 25;
        /// <summary>
        /// Page size for newer-items fetches once a feed has a newest timestamp.
        /// </summary>
        private const int RMaxTimelineRequestItemCount = 250;
        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// The _last* fields hold the oldest timestamp seen and start at long.MaxValue, meaning
        /// none yet. The _first* fields hold the newest and stay 0 until a batch arrives.
        /// </summary>
        private long _lastStreamTimestamp;
        private long _firstStreamTimestamp;
        private long _lastOwnTimestamp;
        private long _firstOwnTimestamp;
        private readonly RestHelper _helper;
        private readonly LinkedInParser _parser;
        /// <summary>
        /// The empty delegate lets ProcessIncomingUpdates raise the event without a null check.
        /// </summary>
        public event EventHandler<EventArgs<IEnumerable<LinkedInPost>>> OnIncomingUpdates = delegate { };
        /// <summary>
        /// Held around each request and the timestamp update that follows it, so concurrent workers
        /// and LoadShare see consistent bounds.
        /// </summary>
        private readonly object _lockTimelineUpdate;

        public LinkedInTimelineProcessor(RestHelper helper, LinkedInParser parser)
        {
            _lastStreamTimestamp = long.MaxValue;
            _lastOwnTimestamp = long.MaxValue;
            _lockTimelineUpdate = new object();
            _helper = helper;
            _parser = parser;
        }

        #region loadmore

        public void LoadMore(Action callback)
        {
            ThreadPool.QueueUserWorkItem(LoadMoreAsyncWorker, callback);
        }

        /// <summary>
        /// Runs on a pool thread. The callback is invoked there only after both feeds have been
        /// queried, whether or not either request succeeded.
        /// </summary>
        private void LoadMoreAsyncWorker(object state)
        {
            var callback = (Action)state;

            var client = _helper.CreateRestClient();
            RestRequest request;

            lock (_lockTimelineUpdate)
            {
                request = CreateLoadNetworkBeforeRequest();
                Query(client, request);
            }

            client = _helper.CreateRestClient();

            lock (_lockTimelineUpdate)
            {
                request = CreateLoadOwnBeforeRequest();
                Query(client, request, true);
            }

            callback();
        }

        private RestRequest CreateLoadNetworkBeforeRequest()
        {
            var request = _helper.CreateGetRequest("/v1/people/~/network/updates");
            request.AddParameter("type", "STAT");
            // Before any batch this sends long.MaxValue, so the first load-more returns the newest
            // 25 items.
            request.AddParameter("before", _lastStreamTimestamp.ToString(CultureInfo.InvariantCulture));
            request.AddParameter("count", RDefaultTimelineRequestItemCount);
            return request;
        }

        private RestRequest CreateLoadOwnBeforeRequest()
        {
            var request = _helper.CreateGetRequest("/v1/people/~/updates");
            request.AddParameter("event-type", "status-update");
            request.AddParameter("before", _lastOwnTimestamp.ToString(CultureInfo.InvariantCulture));
            request.AddParameter("count", RDefaultTimelineRequestItemCount);
            return request;
        }

        #endregion

        #region update timeline

        public void UpdateTimeline()
        {
            ThreadPool.QueueUserWorkItem(UpdateTimelineAsyncWorker);
        }

        /// <summary>
        /// Fetches items newer than the newest seen, first from the network feed, then from the own
        /// feed.
        /// </summary>
        private void UpdateTimelineAsyncWorker(object state)
        {
            var client = _helper.CreateRestClient();
            RestRequest request;

            lock (_lockTimelineUpdate)
            {
                request = CreateGetNetworkAfterRequest();
                Query(client, request);
            }

            client = _helper.CreateRestClient();

            lock (_lockTimelineUpdate)
            {
                request = CreateGetOwnAfterRequest();
                Query(client, request, true);
            }

            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        private RestRequest CreateGetOwnAfterRequest()
        {
            var request = _helper.CreateGetRequest("/v1/people/~/updates");
            var count = RMaxTimelineRequestItemCount;
            // A value of 0 means no own batch has arrived yet, so only the default 25 items are
            // requested.
            if (_firstOwnTimestamp == 0)
            {
                count = RDefaultTimelineRequestItemCount;
                if (_lastStreamTimestamp != long.MaxValue)
                {
                    _firstOwnTimestamp = _lastStreamTimestamp;
                }
            }
            else
            {
                count = RMaxTimelineRequestItemCount;
            }
            request.AddParameter("count", count);
            request.AddParameter("after", _firstOwnTimestamp.ToString(CultureInfo.InvariantCulture));
            request.AddParameter("event-type", "status-update");
            return request;
        }

        private RestRequest CreateGetNetworkAfterRequest()
        {
            var request = _helper.CreateGetRequest("/v1/people/~/network/updates");
            request.AddParameter("type", "STAT");
            // The first fetch asks for items after 0 with count 25. Later fetches, for example
            // after 1200, ask for up to 250 newer items.
            var count = (_firstStreamTimestamp == 0) ? RDefaultTimelineRequestItemCount : RMaxTimelineRequestItemCount;
            request.AddParameter("count", count);
            request.AddParameter("after", _firstStreamTimestamp.ToString());
            return request;
        }

        #endregion

        /// <summary>
        /// A non-OK status goes to the helper's error handling and raises no event. Parse
        /// exceptions are logged and not rethrown, so they do not escape the pool thread.
        /// </summary>
        private void Query(IRestClient client, IRestRequest request, bool own = false)
        {
            var response = client.Execute(request);

            if (response.StatusCode != HttpStatusCode.OK)
            {
                _helper.ProcessError(response);
                return;
            }

            try
            {
                var posts = _parser.Parse(response.Content);
                ProcessIncomingUpdates(posts, own);
            }
            catch (Exception e)
            {
                RLogger.Log(LogLevel.Error, e);
            }
        }

        private void ProcessIncomingUpdates(IEnumerable<LinkedInPost> posts, bool isOwn = false)
        {
            // Returning on an empty batch raises no event and avoids Max/Min, which throw
            // InvalidOperationException on an empty sequence.
            if (!posts.Any())
            {
                return;
            }

            var maxTimestamp = posts.Max(p => p.Timestamp);
            var minTimestamp = posts.Min(p => p.Timestamp);

            if (isOwn)
            {
                // Only widens the bounds. For example, own bounds of first=100 and last=MaxValue,
                // then a batch spanning 90..120, give first=120 and last=90.
                _firstOwnTimestamp = Math.Max(_firstOwnTimestamp, maxTimestamp);
                _lastOwnTimestamp = Math.Min(_lastOwnTimestamp, minTimestamp);
            }
            else
            {
                _firstStreamTimestamp = Math.Max(_firstStreamTimestamp, maxTimestamp);
                _lastStreamTimestamp = Math.Min(_lastStreamTimestamp, minTimestamp);
            }
            OnIncomingUpdates(this, new EventArgs<IEnumerable<LinkedInPost>>(posts));
        }

        #region load share

        /// <summary>
        /// Runs synchronously on the caller's thread and holds the lock for the whole request.
        /// </summary>
        public void LoadShare(string statusKey)
        {
            lock (_lockTimelineUpdate)
            {
                var client = _helper.CreateRestClient();
                var request = _helper.CreateGetRequest(string.Format("/v1/people/~/network/updates/key={0}", statusKey));
                var response = client.Execute(request);

                if (response.StatusCode != HttpStatusCode.OK)
                {
                    _helper.ProcessError(response);
                    return;
                }

                try
                {
                    RLogger.Log(LogLevel.Debug, response.Content);
                    var post = _parser.ParseSingle(response.Content);
                    // The single post is handled as an own update, so its timestamp can widen the
                    // own-feed bounds.
                    ProcessIncomingUpdates(new[] { post }, true);
                }
                catch (Exception e)
                {
                    RLogger.Log(LogLevel.Error, e);
                }
            }
        }

        #endregion
    }
}
