/*
 * Wraps an incoming messaging invitation for an account. It exposes the sender's cleaned address
 * and answers the invitation by posting to the invitation's own accept or decline link through the
 * account's REST client.
 */
using System;

namespace LyncWrapper
{
	public class ConversationInvite
	{
		private JSON.MessagingInvitation _invite;
		private Account.Account _account;

		public ConversationInvite(JSON.MessagingInvitation invite, Account.Account account)
		{
			_invite = invite;
			_account = account;

			if (_invite == null)
			{
				throw new ArgumentNullException("MessagingInvitation can't be null");
			}

			if (_account == null)
			{
				throw new ArgumentNullException("Account can't be null");
			}
		}

		public string RemoteAddress
		{
			get
			{
				return Helper.ClearSipURL(_invite._embedded.from.uri);
			}
		}

		public void Accept()
		{
			_account.ApplicationData.REST.SendApplyInviteConversationAsync(_invite._links.accept.href, null);
		}

		public void Decline()
		{
			_account.ApplicationData.REST.SendDeclineInviteConversationAsync(_invite._links.decline.href, null);
		}
	}
}
