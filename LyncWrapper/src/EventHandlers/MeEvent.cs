/*
 * Reacts to events about the signed-in user's own resources by fetching the current presence for
 * each presence event and raising it through LyncWorker for this account. Any exception is caught
 * and logged, including the one thrown for a block with no events array, and this also abandons
 * the remaining events of that block.
 */
using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using NLog;
using LyncWrapper.JSON;
using LyncWrapper.Interfaces;
using LyncWrapper.Account;
using LyncWrapper.Enums;

namespace LyncWrapper.EventHandlers
{
  public class MeEvent : IEventHandler
  {

    private JToken _token;
    private Account.Account _account;

    private static readonly Logger RLogger=LogManager.GetCurrentClassLogger();   

    public MeEvent(JToken token, Account.Account account)
    {

      _token = token;
      _account = account;

      if (_token == null)
        throw new ArgumentNullException("JToken can't be null");

      if (_account == null)
        throw new ArgumentNullException("Account can't be null");
    }

    public void Execute()
    {
      try
      {

        var events = _token["events"].ToArray();

        foreach (var _event in events)
        {
          var link = _event["link"].ToObject<JSON.Events.EventHREF>();

          if (link != null)
          {

            if (link.rel == "presence")
            {
              // Presence is fetched from the event's link rather than read from the event itself;
              // a result of None is not reported.
              var pesence = _account.ApplicationData.REST.GetPresence(link.href);
              if (pesence != Availability.None)
                LyncWorker.RaisePresenceChanged(_account, pesence);
            }
          }

        }

      }
      catch (Exception ex)
      {

        RLogger.Log(LogLevel.Error, ex);
      }
    }


    #region Properties

    public string EventName { get { return "My Events"; } }
    #endregion

  }
}
