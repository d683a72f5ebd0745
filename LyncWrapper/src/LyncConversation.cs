/*
 * Represents a chat with one remote party on top of an account. It keeps the latest conversation
 * and messaging resources, which callers replace through SetConversation and SetMessaging. State
 * is parsed from the messaging resource, and SendMessage and Close use its links through the
 * account's REST client. Without a send link, sending falls back to starting a new chat through
 * the account.
 */
using System;

namespace LyncWrapper
{
	public class LyncConversation
	{
		protected JSON.Conversation _conversation;
		private JSON.Messaging _messaging;
		private Account.Account _account;

		public event EventHandler<Args.MessagingStateArgs> MessagingStateChanged;

		internal Account.Account Account { get { return _account; } }

		public LyncConversation(Account.Account account, JSON.Conversation converstion, string remoteId)
		{
			_conversation = converstion;
			// Stored cleaned by Helper.ClearSipURL; Contact compares it against contact uris
			// cleaned the same way.
			RemoteAddress = Helper.ClearSipURL(remoteId);
			_account = account;
		}

		private void HandleMessagingStateChanged()
		{
			EventHandler<Args.MessagingStateArgs> handler = MessagingStateChanged;
			if (handler != null)
			{
				handler(this, new Args.MessagingStateArgs(GetMessageState()));
			}
		}

		public Enums.MessagingState State
		{
			get
			{
				return GetMessageState();
			}
		}

		private Enums.MessagingState GetMessageState()
		{
			Enums.MessagingState result = Enums.MessagingState.None;
			// With no messaging resource yet or a blank state the result is None; parsing is
			// case-sensitive, and unknown text also maps to None.
			if (_messaging == null || string.IsNullOrEmpty(_messaging.state))
			{
				return result;
			}

			if (!Enum.TryParse(_messaging.state, out result))
			{
				result = Enums.MessagingState.None;
			}
			return result;
		}

		public void SetConversation(JSON.Conversation converstion)
		{
			if (converstion == null)
			{
				return;
			}
			_conversation = converstion;
		}

		/// <summary>
		/// Raised on every non-null update, even when the state text is unchanged; a null update is
		/// ignored and keeps the previous resource.
		/// </summary>
		public void SetMessaging(JSON.Messaging messaging)
		{
			if(messaging == null)
			{
				return;
			}

			_messaging = messaging;
			HandleMessagingStateChanged();
		}

		public string Id
		{
			get
			{
				return _conversation._links.self.href;
			}
		}

		public void CreateChat(string message)
		{
			_account.CreateChat(RemoteAddress, message);
		}

		/// <summary>
		/// True means a send or a new chat was handed off, not that delivery succeeded, since the
		/// response callback is empty. False comes only when there is no send link and the state is
		/// exactly Connecting, in place of starting another chat.
		/// </summary>
		public bool SendMessage(string message)
		{
			bool result = false;

			if (_messaging != null && _messaging._links != null && _messaging._links.sendMessage != null)
			{
				Action<JSON.Message> action = (responce) =>
				{
				};
				_account.ApplicationData.REST.SendMessageAsync(_messaging._links.sendMessage.href, message, action);
				result = true;
			}
			else
			{
				if(_messaging != null && _messaging.state == "Connecting")
				{
					return false;
				}

				CreateChat(message);
				result = true;
			}

			return result;
		}

		public string RemoteAddress { get; private set; }

		public void Close()
		{
			if (_messaging == null || _messaging._links == null || _messaging._links.stopMessaging == null)
			{
				return;
			}

			Action<bool> action = (responce) =>
			{
			};

			// Nothing is posted while the account state is Disconnected.
			if (_account.State == Enums.ConnectionState.Disconnected)
			{
				return;
			}

			_account.ApplicationData.REST.SendStopMessagingAsync(_messaging._links.stopMessaging.href, action);

		}


		public JSON.Contact Contact
		{
			get
			{
				// Linear search of the buddy list with a current-culture, case-insensitive match
				// on cleaned uris; returns null when nothing matches or the buddy data is missing.
				if (_account != null && _account.BuddyManager != null && _account.BuddyManager.GetContacts != null)
				{
					return Array.Find(_account.BuddyManager.GetContacts,
						c => String.Equals(Helper.ClearSipURL(c.uri),
							RemoteAddress, StringComparison.CurrentCultureIgnoreCase));
				}
				return null;
			}
		}


	}
}
