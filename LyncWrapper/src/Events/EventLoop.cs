/*
 * Runs the long-polling event channel for one account and hands its results to handlers on a
 * separate worker. Run starts WaitEvent on a task, which requests the current events link, follows
 * each response's next link and turns every sender block into a handler chosen by its rel.
 * Handlers go into a queue guarded by one lock. A single handler task drains the queue in arrival
 * order and ends when it finds the queue empty, and the next enqueue starts a new one. Stop only
 * requests cancellation, which the poll loop checks after each request.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Net;
using Newtonsoft.Json.Linq;
using NLog;
using System.Linq;
using LyncWrapper.Interfaces;
using Account = LyncWrapper.Account;

namespace LyncWrapper.Events
{
  public class EventLoop
  {
    /// <summary>
    /// Initialised with empty delegates so they can be raised without a null check.
    /// </summary>
    public event EventHandler Started = delegate { };
    public event EventHandler Stoped = delegate { };

    private static readonly Logger RLogger=LogManager.GetCurrentClassLogger();   

    protected Task _task;
    protected Task _eventHandlerTask;

    /// <summary>
    /// Replaced on each Run, so a Stop called before Run cancels a source the loop never sees.
    /// </summary>
    protected CancellationTokenSource _cancellationtoken = new CancellationTokenSource();

    private Queue<IEventHandler> _events = new Queue<IEventHandler>();
    private readonly object _eventsLock = new object();

    public EventLoop(IApplicationData applicationData, Account.Account account)
    {
      _applicationData = applicationData;
      _account = account;

      if (_applicationData == null)
        throw new ArgumentNullException("IApplicationData can't be null");

      if (_account == null)
        throw new ArgumentNullException("Account can't be null");
    }
    /// <summary>
    /// Does nothing while a previous run is still held in _task. The continuation only logs when
    /// WaitEvent throws past its own handlers.
    /// </summary>
    public virtual void Run()
    {
      if (_task == null)
      {
        _cancellationtoken = new CancellationTokenSource();
        _task = Task.Factory.StartNew(WaitEvent).ContinueWith(

          (result) => { RLogger.Log(LogLevel.Error, result.Exception.InnerException); }, TaskContinuationOptions.OnlyOnFaulted);
      }
    }

    /// <summary>
    /// Called under _eventsLock, so it can't race with HandleEvents clearing _eventHandlerTask; a
    /// worker that is still running picks up the new item itself.
    /// </summary>
    private void RunHandlerTask()
    {
      if (_eventHandlerTask == null)
      {
        RLogger.Log(LogLevel.Info, "_eventHandlerTask == null");

        _eventHandlerTask = Task.Factory.StartNew(HandleEvents);
      }
      else
      {
        if (_eventHandlerTask.IsCompleted)
        {
          RLogger.Log(LogLevel.Info, "_eventHandlerTask status: {0}", _eventHandlerTask.Status);
          _eventHandlerTask = Task.Factory.StartNew(HandleEvents);
        }
        else
        {
          RLogger.Log(LogLevel.Info, "_eventHandlerTask status: {0}", _eventHandlerTask.Status);
        }
      }
    }
    /// <summary>
    /// Set when polling stops on an error other than a timeout; cleared at the start of each run.
    /// </summary>
    public Exception LastError { get; private set; }
    public virtual void Stop()
    {
      _cancellationtoken.Cancel();
    }
    private void WaitEvent()
    {
      LastError = null;

      Started(this, new EventArgs());

      string eventLink = string.Empty;

      // Without an events link in the application data, the first request is made with an empty
      // link.
      if (_applicationData.Application != null &&
          _applicationData.Application._links != null &&
          _applicationData.Application._links.events != null)
        eventLink = _applicationData.Application._links.events.href;

      do
      {

        try
        {

          var _event = _applicationData.REST.LyncEvents(eventLink);

          // A null response, missing links or a missing next link leave eventLink unchanged, so
          // the same link is requested again. A continue inside a do-while still passes through
          // the cancellation check.
          if (_event == null) continue;

          JToken links;
          _event.TryGetValue("_links", out links);

          if (links == null) continue;

          var nextToken = links["next"];
          var next = nextToken == null ? null : nextToken.ToObject<JSON.HREF>();

          if (next == null) continue;

          // The next link is stored before the block is dispatched, so each response advances the
          // poll position exactly once.
          eventLink = next.href;

          JToken sender;
          _event.TryGetValue("sender", out sender);

          DoEvent(sender);

        }
        catch (WebException webException)
        {
          // A timed-out long poll is normal and just repeats the request; any other error ends the
          // loop.
          if (webException.Status == WebExceptionStatus.Timeout)
            continue;

          LastError = webException;

          RLogger.Log(LogLevel.Error, webException);
          break;
        }
        catch (Exception exception)
        {

          LastError = exception;

          RLogger.Log(LogLevel.Error, exception);
          break;
        }


      } while (_cancellationtoken.IsCancellationRequested == false);

      // Cleared before Stoped is raised, so that Run can start a new loop.
      _task = null;
      Stoped(this, new EventArgs());
    }

    /// <summary>
    /// Queues one handler per sender entry. The me and people rels map to their own handlers, and
    /// both communication and conversation map to CommunicationEvent; other rels are ignored.
    /// </summary>
    private void DoEvent(JToken sender)
    {
      if (sender == null) return;

      var events = sender.ToArray();


      foreach (var ev in events)
      {
        string rel = ev["rel"].ToString();

        if (rel == "me")
          ProcessEventQueue(new EventHandlers.MeEvent(ev, _account));
        if (rel == "people")
          ProcessEventQueue(new EventHandlers.PeopleEvent(ev, _account));
        if (rel == "communication" || rel == "conversation")
          ProcessEventQueue(new EventHandlers.CommunicationEvent(ev, _account));
      }
    }

    /// <summary>
    /// Enqueueing and starting the worker share one lock, so an item can't be left in the queue
    /// with no worker to take it.
    /// </summary>
    private void ProcessEventQueue(IEventHandler item)
    {

      lock (_eventsLock)
      {
        _events.Enqueue(item);
        RunHandlerTask();
      }
    }

    /// <summary>
    /// Takes one handler at a time under the lock and runs it outside the lock, so polling can keep
    /// enqueueing in the meantime. A handler's exception is logged and the next handler still runs.
    /// _eventHandlerTask is cleared inside the same lock as the empty check, which marks the worker
    /// as gone before any new enqueue can look at it.
    /// </summary>
    private void HandleEvents()
    {
      while (true)
      {
        try
        {
          IEventHandler _event;
          lock (_eventsLock)
          {
            if (_events.Count == 0)
            {
              _eventHandlerTask = null;
              return;
            }
            _event = _events.Dequeue();
          }
          _event.Execute();
        }
        catch (Exception ex)
        {
          RLogger.Log(LogLevel.Error, ex);
        }
      }
    }


    IApplicationData _applicationData;
    Account.Account _account;
  }
}
