/*
 * Static hub through which account code reports connection, presence, contact, conversation and
 * message changes to outside subscribers. Each internal Raise method either builds event args or
 * forwards the ones it is given, then invokes the matching static event with the account as
 * sender. When nobody has subscribed, it does nothing. Because the events are static, one
 * subscription hears every account, so handlers tell accounts apart by the sender. CreateAccount
 * is the factory that fills an Account from credentials.
 */
using System;
using LyncWrapper.Enums;
using LyncWrapper.WebTicket;
using LyncWrapper.Account;
using LyncWrapper.JSON;
using LyncWrapper.Args;
using NLog;

namespace LyncWrapper
{
	/// <summary>
	/// Provides basic Lync account worker function.
	/// </summary>
	public class LyncWorker
	{
		/// <summary>
		/// Receives a NetworkConnectionArgs built from the state and reason passed to
		/// RaiseConnectionStateChanged.
		/// </summary>
		public static event EventHandler<NetworkConnectionArgs> ConnectionState;
		public static event EventHandler<PresenceChangedArgs> PresenceChanged;
		public static event EventHandler<ContactsLoadedArgs> ContactsLoaded;
		public static event EventHandler<ContactChangedArgs> ContactCnanged;
		public static event EventHandler<LyncConversationInviteArgs> ConversationInvite;
		public static event EventHandler<ConversationArgs> Conversation;
		public static event EventHandler<MessageArgs> Message;

		internal static void RaiseConnectionStateChanged(Account.Account account , ConnectionState state, string reason)
		{
			// Copying the delegate first means that a handler removed on another thread between
			// the null check and the call cannot leave a null to invoke.
			var hanlder = ConnectionState;
			if (hanlder != null)
				hanlder(account, new NetworkConnectionArgs(state, reason));
		}

		internal static void RaiseContactsLoaded(Account.Account account,  ContactsLoadedArgs args)
		{
			var handler = ContactsLoaded;
			if (handler != null)
				handler(account, args);
		}

		internal static void RaisePresenceChanged(Account.Account account, LyncWrapper.Enums.Availability precense)
		{
			var handler = PresenceChanged;
			if (handler != null)
				handler(account, new PresenceChangedArgs(precense));
		}

		internal static void RaiseContactChanged(Account.Account account, LyncWrapper.JSON.Contact contact)
		{
			var handler = ContactCnanged;
			if (handler != null)
				handler(account, new ContactChangedArgs(contact));
		}

		internal static void RaiseConversationInvite(Account.Account account, LyncConversationInviteArgs invite)
		{
			var handler = ConversationInvite;
			if (handler != null)
				handler(account, invite);
		}

		internal static void RaiseConversation(Account.Account account, ConversationArgs arg)
		{
			var handler = Conversation;
			if (handler != null)
				handler(account, arg);
		}
		
		internal static void RaiseMessage(Account.Account account, MessageArgs args)
		{
			var handler = Message;
			if (handler != null)
				handler(account, args);
		}

		/// <summary>
		/// Only copies the five arguments onto a new Account; this method neither validates them
		/// nor contacts a server.
		/// </summary>
		public static Account.Account CreateAccount(string userId, string password, string domain, string externalDomain , bool isLyncOnline)
		{
			var account = new Account.Account
			{
				ExternalDomain = externalDomain,
				Domain = domain,
				IsLyncOnline = isLyncOnline,
				Password = password,
				UserId = userId
			};

			return account;
		}
	}
}
