/*
 * Turns Twitter home-timeline statuses into TwitterPost objects and raises OnTweetReceived for
 * each one, whether a status arrives through StartTweetProcessing or from a timeline query. Each
 * public entry point queues its work on the thread pool, and each worker sends statuses through
 * ProcessTwitterStatus. That method widens a shared, locked range of seen IDs. LoadLastTweets uses
 * the newest seen ID as a since-ID and LoadPreviousTweets uses the oldest as a max-ID, so the
 * range drives paging in both directions. Failures are logged and passed to the errorInformer
 * delegate, except that a rate-limit error from LoadLastTweets raises OnLimitRateExceptionEvent
 * instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using LinqToTwitter;
using NLog;
using ElleLia.Common;
using ElleLia.SocialMedia;
using ElleLia.SocialMedia.Twitter;
using PelnoTro.SocialMedia.Infrastructure;

namespace PelnoTro.SocialMedia.Twitter
{
  public class TweetProcessor
  {
    private const int RLastTweetsCount = 20;
    private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();

    private readonly TwitterUsersContainer _usersManager;
    private readonly Func<TwitterContext> _contextCreator;
    private readonly Action<Exception> _errorInformer;

    private long _lastReceivedTweetId;
    /// <summary>
    /// Starts at long.MaxValue while _lastReceivedTweetId starts at 0, so the first Min/Max in
    /// ProcessId adopts the first ID for both bounds; both fields are read and written only under
    /// _lockTweetId.
    /// </summary>
    private long _firstReceivedTweetId = long.MaxValue;
    private readonly object _lockTweetId = new object();

    /// <summary>
    /// Initialised with empty delegates so the events can be raised without a null check.
    /// </summary>
    public event EventHandler<SocialPostEventArgs> OnTweetReceived = delegate { };
    public event EventHandler<EventArgs<string>> OnLimitRateExceptionEvent = delegate { };

    public TweetProcessor(TwitterUsersContainer usersManager,
      Func<TwitterContext> contextCreator, Action<Exception> errorInformer)
    {
      _usersManager = usersManager;
      _contextCreator = contextCreator;
      _errorInformer = errorInformer;
    }

    private void ExceptionNotification(Exception ex)
    {
      RLogger.Log(LogLevel.Error, ex);
      _errorInformer(ex);
    }

    public void StartTweetProcessing(Status tweet)
    {
      ThreadPool.QueueUserWorkItem(ProcessTweetWorker, tweet);
    }

    /// <summary>
    /// Runs on a pool thread; a state object that is not a Status becomes null, and the exception
    /// thrown by ProcessTwitterStatus is reported through ExceptionNotification instead of escaping
    /// the thread.
    /// </summary>
    private void ProcessTweetWorker(object o)
    {
      try
      {
        var tweet = o as Status;
        ProcessTwitterStatus(tweet);
      }
      catch (Exception ex)
      {
        ExceptionNotification(ex);
      }
    }

    // процессинг.
    internal void ProcessTwitterStatus(Status tweet)
    {
      RLogger.Log(LogLevel.Trace, "ProcessTwitterStatus: " + tweet.ToString());
      // The ID range is updated before the event is raised, e.g. IDs 105 then 100 leave first at
      // 100 and last at 105.
      ProcessId(Convert.ToInt64(tweet.StatusID));
      SocialUser user = _usersManager.GetUser(tweet.User);

      var twitterPost = new TwitterPost
      {
        Id = Convert.ToInt64(tweet.StatusID),
        Date = tweet.CreatedAt.ToLocalTime(),
        DateUtc = tweet.CreatedAt.ToUniversalTime(),
        Text = tweet.Text,
        User = user,
        IsFavorited = tweet.Favorited,
        IsTruncated = tweet.Truncated,
        IsRetweeted = tweet.Retweeted,
        InReplyToTweet = Convert.ToInt64(tweet.InReplyToStatusID),
        InReplyToUserId = Convert.ToInt64(tweet.InReplyToUserID),
        InReplyToScreenName = tweet.InReplyToScreenName
      };
      // Raised on whichever pool thread processed the status, so handlers can run concurrently
      // with each other.
      OnTweetReceived(this, new SocialPostEventArgs(twitterPost));
    }

    private void ProcessId(long tweetId)
    {
      lock (_lockTweetId)
      {
        _firstReceivedTweetId = Math.Min(_firstReceivedTweetId, tweetId);
        _lastReceivedTweetId = Math.Max(_lastReceivedTweetId, tweetId);
      }
    }

    public void LoadLastTweets(bool resetLastId = false )
    {
      ThreadPool.QueueUserWorkItem(LoadTweetsWorker, resetLastId);
    }

    private void LoadTweetsWorker(object o)
    {
      bool resetLastId = (bool) o;
      long lastId;
      // A lastId of 0 means either a reset was requested or nothing has been received yet; both
      // cases fall back to GetLastTweets.
      lock (_lockTweetId) { lastId = resetLastId ? 0 : _lastReceivedTweetId;}
      try
      {
        IEnumerable<Status> statuses = lastId == 0 ? GetLastTweets() : GetTweetsFrom(lastId);
        // Ascending order makes the events fire oldest first.
        var sortedStatuses = statuses.OrderBy(t => t.StatusID);
        foreach (var status in sortedStatuses)
        {
          ProcessTwitterStatus(status);
        }
      }
      catch (TwitterQueryException exception)
      {
        // Rate-limit errors are routed to OnLimitRateExceptionEvent with the manager's message,
        // and every other query error goes to ExceptionNotification.
        IErrorStatus errorStatus = SocialMediaErrorManager.HandlerException(exception);
        if (errorStatus.ExceptionType == ErrorType.RateLimitExceeded)
        {
          OnLimitRateExceptionEvent(this, new EventArgs<string>(errorStatus.Message));
        }
        else
        {
          ExceptionNotification(exception);
        }
      }
      catch (Exception exception)
      {
        ExceptionNotification(exception);
      }
    }

    private IEnumerable<Status> GetTweetsFrom(long lastId)
    {
      RLogger.Log(LogLevel.Debug, string.Format("GetTweetsFrom {0}", lastId));

      IEnumerable<Status> res;
      using (var context = _contextCreator())
      {
        // ToList runs the query while the context is still open; a deferred query would only
        // execute after the using block has disposed it.
        res = context.Status
          .Where(tweet => tweet.Type == StatusType.Home && tweet.SinceID == lastId).ToList();
      }
      return res;
    }

    private IEnumerable<Status> GetLastTweets()
    {
      RLogger.Log(LogLevel.Debug, string.Format("GetLastTweets {0}", RLastTweetsCount));

      IEnumerable<Status> res;
      using (var context = _contextCreator())
      {
        res = context.Status
          .Where(tweet => tweet.Type == StatusType.Home).ToList();
      }
      return res ;
    }
    public void LoadPreviousTweets(Action<int, int> callback)
    {
       ThreadPool.QueueUserWorkItem(LoadPreviousTweetsWorker, callback);
    }
    private void LoadPreviousTweetsWorker(object o)
    {
      var localCallback = (Action<int, int>) o;
      long firstId;
      lock (_lockTweetId)
      {
        firstId = _firstReceivedTweetId;
      }

      try
      {
        IEnumerable<Status> statuses = GetTweetsBefore(firstId);
        var sortedStatuses = statuses.OrderBy(t => t.StatusID);
        foreach (var status in sortedStatuses)
        {
          ProcessTwitterStatus(status);
        }
        // The callback receives the requested page size and the number actually received; the
        // catch block passes -1 as the count to signal failure.
        localCallback(RLastTweetsCount, sortedStatuses.Count());
      }
      catch (Exception exception)
      {
        ExceptionNotification(exception);
        localCallback(RLastTweetsCount, -1);
      }
    }
    private IEnumerable<Status> GetTweetsBefore(long firstId)
    {
      RLogger.Log(LogLevel.Debug, string.Format("GetTweetsBefore {0}", firstId));

      IEnumerable<Status> statuses;
      using (var context = _contextCreator())
      {
        // MaxID is firstId - 1 so the oldest tweet already held is not fetched again, e.g. firstId
        // 100 asks for tweets up to 99; before anything is received firstId is still
        // long.MaxValue.
        statuses = context.Status
          .Where(tweet => tweet.Type == StatusType.Home && tweet.MaxID == firstId - 1 && tweet.Count == RLastTweetsCount)
          .ToList();
      }
      return statuses;
    }

    public long LastReceivedTweetId
    {
      get
      {
        // The lock pairs with the writes in ProcessId, since a 64-bit read is not guaranteed
        // atomic on 32-bit platforms.
        lock (_lockTweetId)
        {
          return _lastReceivedTweetId;
        }
      }
    }
  }
}
