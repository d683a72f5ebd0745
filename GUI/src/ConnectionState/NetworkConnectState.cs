/*
 * Handles the network coming back for one account. For a LibPurple account it clears
 * NetworkDisconnected, then searches the ConnectionStates.Profiler entries for the account's
 * protocol. At the first enabled entry that matches, it re-enables the account. Novell, XMPP, AIM
 * and ICQ each have their own list and matching rule; other protocols and non-LibPurple accounts
 * are never re-enabled here.
 */
using System;
using CommunicationProviders;
using CommunicationProviders.Providers.LibPurple;
using ElleLia.Enums;
using ElleLia.Providers;
using GarviDex.Objects;

namespace GUI.ConnectionState
{
	public class NetworkConnectState : IState
	{
		private readonly AbstractAccount _account;

		public NetworkConnectState(AbstractAccount account)
		{
			_account = account;
		}

		private void EnableNovellAccount(LibPurpleAccount account)
		{
			foreach (TorbeLioIM novellAccount in ConnectionStates.Profiler.NovellAccounts)
			{
				if (novellAccount.UserID.Equals(account.AuthName, StringComparison.CurrentCultureIgnoreCase) && novellAccount.Host.Equals(account.Domain, StringComparison.CurrentCultureIgnoreCase) && novellAccount.Enabled)
				{
					MakeAccauntEnable(account);
					break;
				}
			}
		}

		/// <summary>
		/// XMPP entries must match user, host and port, while the ICQ and AIM overloads below
		/// compare only UserID. All text comparisons ignore case under the current culture.
		/// </summary>
		private bool EqualProflier(TorbeLioIM profiler, LibPurpleAccount account)
		{
			if (profiler.UserID.Equals(account.AuthName, StringComparison.CurrentCultureIgnoreCase) && profiler.Host.Equals(account.Domain, StringComparison.CurrentCultureIgnoreCase))
			{
				return profiler.Port == account.Port;
			}
			return false;
		}

		private bool EqualProflier(TorbeLioICQ profiler, LibPurpleAccount account)
		{
			return profiler.UserID.Equals(account.AuthName, StringComparison.CurrentCultureIgnoreCase);
		}

		private bool EqualProflier(TorbeLioAIM profiler, LibPurpleAccount account)
		{
			return profiler.UserID.Equals(account.AuthName, StringComparison.CurrentCultureIgnoreCase);
		}

		private void EnableXMPPAccount(LibPurpleAccount account)
		{
			// The single Profiler.IM entry is tried first when it is not empty. If it does not
			// match or is disabled, the ImList is scanned, and a disabled match there does not
			// stop the search.
			if (!ConnectionStates.Profiler.IM.IsEmpty() && EqualProflier(ConnectionStates.Profiler.IM, account) && ConnectionStates.Profiler.IM.Enabled)
			{
				MakeAccauntEnable(account);
				return;
			}
			foreach (TorbeLioIM im in ConnectionStates.Profiler.ImList)
			{
				if (EqualProflier(im, account) && im.Enabled)
				{
					MakeAccauntEnable(account);
					break;
				}
			}
		}

		public void ProcessState()
		{
			if (!(_account is LibPurpleAccount libPurpleAccount))
			{
				return;
			}
			// Cleared before the lookup so that a later DisconnectState can start its reconnect
			// timer again, even when no profile entry matches.
			libPurpleAccount.NetworkDisconnected = false;
			switch (libPurpleAccount.LibPurpleProtocol)
			{
			case ElleLia.Enums.EnumLibPurpleProtocol.Novell:
				EnableNovellAccount(libPurpleAccount);
				break;
			case ElleLia.Enums.EnumLibPurpleProtocol.XMPP:
				EnableXMPPAccount(libPurpleAccount);
				break;
			case ElleLia.Enums.EnumLibPurpleProtocol.AIM:
				EnableAIMAccount(libPurpleAccount);
				break;
			case ElleLia.Enums.EnumLibPurpleProtocol.ICQ:
				EnableICQAccount(libPurpleAccount);
				break;
			}
		}

		private void EnableICQAccount(LibPurpleAccount account)
		{
			foreach (TorbeLioICQ iCQAccount in ConnectionStates.Profiler.ICQAccounts)
			{
				if (EqualProflier(iCQAccount, account) && iCQAccount.Enabled)
				{
					MakeAccauntEnable(account);
					break;
				}
			}
		}

		private void EnableAIMAccount(LibPurpleAccount account)
		{
			foreach (TorbeLioAIM aIMAccount in ConnectionStates.Profiler.AIMAccounts)
			{
				if (EqualProflier(aIMAccount, account) && aIMAccount.Enabled)
				{
					MakeAccauntEnable(account);
					break;
				}
			}
		}

		/// <summary>
		/// Does nothing for a connected account or one whose NeedReconnect is false, such as after
		/// DisconnectState cleared it. Otherwise ONLINE is set before Enable is called.
		/// </summary>
		private void MakeAccauntEnable(LibPurpleAccount account)
		{
			if (account != null && !account.IsConnected && account.NeedReconnect)
			{
				account.Status = EnuBuddyStatus.ONLINE;
				account.Enable();
			}
		}
	}
}
