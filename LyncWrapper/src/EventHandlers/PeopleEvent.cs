/*
 * Applies contact presence events to the account's contact list. For each contactPresence event it
 * fetches the presence from the event link, finds the contact whose self link equals the event's
 * in link, stores the presence on that contact and raises a contact change. Exceptions are not
 * caught here, so they reach the caller.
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
  public class PeopleEvent : IEventHandler
  {

    private JToken _token;
    private Account.Account _account;

    public PeopleEvent(JToken token, Account.Account account)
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

      var events = _token["events"].ToArray();

      foreach (var _event in events)
      {
        var link = _event["link"].ToObject<JSON.Events.EventHREF>();

        if (link != null)
        {
          if (link.rel == "contactPresence")
          {
            // The presence is fetched before the contact is looked up, so the request is made even
            // when no contact matches; unlike MeEvent, a None result is still stored.
            var pesence = _account.ApplicationData.REST.GetPresence(link.href);
            var inLink = _event["in"] != null ? _event["in"].ToObject<JSON.Events.EventHREF>() : null;

            if (inLink != null)
            {
              var conact = _account.BuddyManager.GetContacts.FirstOrDefault(c => c._links.self.href == inLink.href);

              if (conact != null)
              {
                conact.Pesence = pesence;
                LyncWorker.RaiseContactChanged(_account, conact);
              }
            }
          }
        }

      }

    }


    #region Properties
    public string EventName { get { return "People Events"; } }

    #endregion


  }
}
