/*
 * Turns one communication-related sender block of an event batch into conversation bookkeeping and
 * LyncWorker notifications. Execute walks the block's events in order and branches on each event's
 * link rel. Messaging invitations create or reuse conversations and raise conversation, message
 * and invite notifications. Conversation and messaging updates are applied only to conversations
 * already registered, and successful incoming message events raise message notifications.
 * Conversations live in one static dictionary keyed by conversation id and shared by all
 * instances, so every dictionary read and write goes through a lock on it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using NLog;
using LyncWrapper.JSON;
using LyncWrapper.Interfaces;
using LyncWrapper.Account;
using LyncWrapper.Args;
using LyncWrapper.Enums;

namespace LyncWrapper.EventHandlers
{
  public class CommunicationEvent : IEventHandler
  {
    /// <summary>
    /// Keyed by LyncConversation.Id. AddConversation reuses an entry with the same account and
    /// remote address instead of adding a second one, so each such pair has one entry.
    /// </summary>
    protected static Dictionary<string, LyncConversation> _conversation = new Dictionary<string, LyncConversation>();

    private JToken _token;

    /// <summary>
    /// Owner of every conversation this handler adds; AddConversation matches entries against it,
    /// so an entry belonging to another account is never reused.
    /// </summary>
    protected Account.Account _account; private static readonly Logger RLogger=LogManager.GetCurrentClassLogger();   


    public CommunicationEvent(JToken token, Account.Account account)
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

      // A block without an events array produces nothing.
      JToken events = _token["events"];

      if (events == null)
        return;

      // Holds the text of the last incoming invitation in this call. A later incoming message
      // event with identical text is skipped, because the invitation already raised that message.
      // Example: invitation text "hi" followed by a message event "hi" gives one message
      // notification, not two.
      string sPrevMessage = null;

      foreach (var _event in events.ToArray())
      {
        var link = _event["link"].ToObject<JSON.Events.EventHREF>();

        var type = _event["type"].ToString();

        if (link.rel == "messagingInvitation")
        {

          var _embedded = _event["_embedded"];
          var messagingInvitation = _embedded["messagingInvitation"].ToObject<JSON.MessagingInvitation>();

          // The contact behind the invitation's to link gives the remote id for outgoing and
          // failed invitations. If the contact can't be resolved, the id stays empty, and
          // AddConversation then matches any conversation of this account whose remote address is
          // also empty.
          var contact = _account.ApplicationData.REST.GetContact(messagingInvitation._links.to.href);

          string id = string.Empty;

          if (contact != null)
            id = Helper.ClearSipURL(contact.uri);

          if (type == "started")
          {

            //Раз приглашение
            if (messagingInvitation.direction == "Incoming" && messagingInvitation.state == "Connecting")
            { //Раз приглашение входящее

              var conversationInvite = CreateConversation(messagingInvitation);

              // A missing message link becomes an empty message, which is still raised as an
              // incoming message below.
              string sMsg = messagingInvitation._links.message != null ? messagingInvitation._links.message.href : string.Empty;

              sMsg = Helper.CleanMessage(sMsg);

              sPrevMessage = sMsg;
              // Incoming invitations are keyed by the sender's from uri, not by the to contact.
              var lyncConversation = AddConversation(conversationInvite, Helper.ClearSipURL(messagingInvitation._embedded.from.uri));

              // Listeners first see the conversation announced, then its first message, then the
              // invite itself.
              LyncWorker.RaiseConversation(_account, new ConversationArgs(lyncConversation, "added", sMsg, Enums.Direction.Incoming));

              LyncWorker.RaiseMessage(_account, new MessageArgs(sMsg, lyncConversation, DateTime.Now, MessageType.Incoming));

              LyncWorker.RaiseConversationInvite(_account, new LyncConversationInviteArgs(new ConversationInvite(messagingInvitation, _account)));

            }
            if (messagingInvitation.direction == "Outgoing")
            {
              var conversation = CreateConversation(messagingInvitation);

              var lyncConversation = AddConversation(conversation, id);

              LyncWorker.RaiseConversation(_account, new ConversationArgs(lyncConversation, "added", string.Empty, Enums.Direction.Outgoing));
              LyncWorker.RaiseMessage(_account, new MessageArgs("Invitation has been sent", lyncConversation, DateTime.Now, MessageType.System));
            }
          }
          // Only these three completion states are reported; any other completed invitation
          // produces nothing here.
          if (type == "completed" && (messagingInvitation.state == "Declined" || messagingInvitation.state == "Failure" || messagingInvitation.state == "Failed"))
          {
            string reasonMessage = string.Empty;

            var reason = _event["reason"];

            if (reason != null)
            {
              reasonMessage = reason["message"].ToString();
            }

            // An empty or absent reason raises nothing, and no conversation is created for it.
            if (!string.IsNullOrEmpty(reasonMessage))
            {
              // When the invitation's conversation isn't registered yet, a new one keyed by the to
              // contact is created, so the reason always has a conversation to appear in.
              var lyncConversation = GetConversationById(messagingInvitation._links.conversation.href);
              if (lyncConversation == null)
              {
                var conversation = CreateConversation(messagingInvitation);
                lyncConversation = AddConversation(conversation, id);
              }

              LyncWorker.RaiseMessage(_account, new MessageArgs(reasonMessage, lyncConversation, DateTime.Now, MessageType.System));
            }
          }
        }
        else if (link.rel == "conversation")
        {
          var _embeded = _event["_embedded"]; ;

          // Conversation events without an embedded payload are skipped; of the rest, only updated
          // events change state.
          if (_embeded == null) continue;

          var conversationEmbeded = _embeded.ToObject<ConversationEmbeded>();

          if (type == "updated")
          {
            UpdateConversation(conversationEmbeded.conversation);
          }

        }
        else if (link.rel == "messaging")
        {
          if (type == "updated")
          {
            var _embeded = _event["_embedded"];
            var messagingEmbedded = _embeded.ToObject<MessagingEmbedded>();
            UpdateMessaging(messagingEmbedded.messaging);
          }

        }

        else if (link.rel == "message")
        {

          var _status = _event["status"];

          // Message events without a status are skipped; only successful incoming messages are
          // raised.
          if (_status == null) continue;

          string status = _status.ToString();

          var _embedded = _event["_embedded"];

          var mesageEmbedded = _embedded.ToObject<MessageEmbedded>();

          if (status == "Success" && mesageEmbedded.message.direction == "Incoming")
          {

            string sMsg = string.Empty;

            if (mesageEmbedded.message._links.htmlMessage != null)
            {
              sMsg = Helper.CleanMessage(mesageEmbedded.message._links.htmlMessage.href);
            }

            // When both links exist, the plain-text one overrides the HTML one.
            if (mesageEmbedded.message._links.plainMessage != null)
            {
              sMsg = Helper.CleanMessage(mesageEmbedded.message._links.plainMessage.href);
            }

            if (sPrevMessage == sMsg) continue;

            var timestamp = DateTime.Now;

            MessageType messageType = MessageType.None;

            // On a failed parse the error is logged, and the message is still raised with whatever
            // value TryParse left in messageType.
            if (!Enum.TryParse<MessageType>(mesageEmbedded.message.direction, out messageType))
            {
              RLogger.Log(LogLevel.Error, "Couldn't parse MessageType '{0}'", mesageEmbedded.message.direction);
            }

            // The lookup uses the href of the whole sender block rather than a link on the
            // message, so the message is raised only when that href is a registered conversation
            // id.
            var conversation = GetConversationById(_token["href"].ToString());

            if (conversation != null)
              LyncWorker.RaiseMessage(_account, new MessageArgs(sMsg, conversation, timestamp, messageType));

          }

        }

      }
    }

    /// <summary>
    /// Builds a minimal conversation whose only content is the invitation's conversation link set
    /// as self. That is enough for AddConversation to key and compare it.
    /// </summary>
    private static JSON.Conversation CreateConversation(MessagingInvitation invite)
    {
      var conversation = new JSON.Conversation();

      conversation._links = new JSON.ConversationLinks();
      conversation._links.self = invite._links.conversation;

      return conversation;
    }
    /// <summary>
    /// Returns this account's existing conversation with the same remote address, compared
    /// case-insensitively, or registers a new one. It returns null only for a null conversation.
    /// </summary>
    private LyncConversation AddConversation(JSON.Conversation conversation, string remoteId)
    {

      if (conversation == null)
        return null;

      // The conversations of every account share this dictionary, and each account's events are handled on its own thread.
      lock (_conversation)
      {
        var lyncConversation = _conversation.Select(c => c.Value)
                                            .FirstOrDefault(c => c.Account == _account && string.Equals(c.RemoteAddress, remoteId, StringComparison.CurrentCultureIgnoreCase));

        if (lyncConversation == null)
        {

          lyncConversation = CreateLyncConversation(conversation, remoteId);
          // Dictionary.Add throws if this Id is already a key.
          _conversation.Add(lyncConversation.Id, lyncConversation);
        }
        else
        {

          // The same remote party now uses a different conversation href. The entry is removed
          // under its old Id and added again after SetConversation, so the key matches whatever Id
          // it reports after the update.
          if (lyncConversation.Id != conversation._links.self.href)
          {
            _conversation.Remove(lyncConversation.Id);
            lyncConversation.SetConversation(conversation);
            _conversation.Add(lyncConversation.Id, lyncConversation);
          }
        }

        return lyncConversation;
      }
    }

    /// <summary>
    /// Virtual so a derived handler can register its own LyncConversation subtype; the base builds
    /// one from the account, the conversation and the remote id.
    /// </summary>
    protected virtual LyncConversation CreateLyncConversation(JSON.Conversation conversation, string remoteId)
    {

      var conversationParty = new LyncConversation(_account, conversation, remoteId);
      return conversationParty;
    }
    /// <summary>
    /// Applies an update only to a conversation already registered under its self href; updates for
    /// unknown conversations are dropped.
    /// </summary>
    private void UpdateConversation(JSON.Conversation conversation)
    {

      if (conversation == null)
        return;

      LyncConversation lyncConversation = GetConversationById(conversation._links.self.href);

      if (lyncConversation != null)
      {
        lyncConversation.SetConversation(conversation);
      }
    }

    /// <summary>
    /// Null or empty ids return null without taking the lock.
    /// </summary>
    private LyncConversation GetConversationById(string conversationId)
    {
      if (string.IsNullOrEmpty(conversationId))
        return null;

      LyncConversation conversation;
      lock (_conversation)
        _conversation.TryGetValue(conversationId, out conversation);

      return conversation;
    }

    /// <summary>
    /// Follows the same pattern as UpdateConversation, but finds the conversation through the
    /// messaging resource's conversation link.
    /// </summary>
    private void UpdateMessaging(JSON.Messaging messaging)
    {

      if (messaging == null)
        return;

      LyncConversation lyncConversation = GetConversationById(messaging._links.conversation.href);

      if (lyncConversation != null)
      {
        lyncConversation.SetMessaging(messaging);
      }
    }

    #region Properties

    public string EventName { get { return "Communication Events"; } }
    #endregion

  }
}
