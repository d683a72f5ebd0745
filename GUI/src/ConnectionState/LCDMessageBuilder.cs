/*
 * Builds the text shown on the LCD when an account connects or disconnects. Both public methods
 * switch on ProtocolType and return an empty string for protocols other than LibPurple and
 * SkypeIm. LibPurple accounts are checked for Facebook, Google Talk and VKontakte in that order,
 * and each gets a fixed localized string. Any other account falls back to a generic text naming
 * the account and protocol.
 */
using System;
using CommunicationProviders.Providers.LibPurple;
using Locale;
using ElleLia.Enums;
using ElleLia.Providers;

namespace GUI.ConnectionState
{
	public static class LCDMessageBuilder
	{
		public static string GetConnectMessage(AbstractAccount account)
		{
			string result = string.Empty;
			switch (account.ProtocolType)
			{
			case EnuProtocols.LibPurple:
				if (account is LibPurpleAccount libPurpleAccount)
				{
					result = GetLibpurpleConnectionString(libPurpleAccount);
				}
				break;
			case EnuProtocols.SkypeIm:
				result = $"connect: {account.AuthName}: {Localization.GetString("CONNECTED")}: Skype";
				break;
			}
			return result;
		}

		/// <summary>
		/// LibPurple picks the error text by whether the error string is non-empty, while SkypeIm
		/// picks by errorCode alone. For example, Skype with errorCode 0 gets the plain disconnect
		/// text even if an error string was passed.
		/// </summary>
		public static string GetDisconnectMessage(AbstractAccount account, string error, int errorCode)
		{
			string result = string.Empty;
			switch (account.ProtocolType)
			{
			case EnuProtocols.LibPurple:
			{
				LibPurpleAccount libPurpleAccount = account as LibPurpleAccount;
				result = ((!string.IsNullOrEmpty(error)) ? GetLibpurpleErrorConnectionstring(libPurpleAccount, error, errorCode) : GetLibpurpleDisconnectString(libPurpleAccount));
				break;
			}
			case EnuProtocols.SkypeIm:
				if (errorCode == 0)
				{
					result = $"disconnect: {account.AuthName}: {Localization.GetString("DISCONNECTED").ToLower()}: Skype";
				}
				else
				{
					result = $"Error: {account.AuthName}: {Localization.GetString("CONNECTIONERROR")}: {error}: Skype";
				}
				break;
			}
			return result;
		}

		private static string GetLibpurpleConnectionString(LibPurpleAccount account)
		{
			if (PurpleProvider.AccountIsFacebook(account))
			{
				return Localization.GetString("FACEBOOKCONNECTED");
			}
			if (PurpleProvider.AccountIsGoogleTalk(account))
			{
				return Localization.GetString("GOOGLETALKCONNECTED");
			}
			if (PurpleProvider.AccountIsVKontakte(account))
			{
				return Localization.GetString("VKONTAKTECONNECTED");
			}
			return $"connect: {account.AuthName}: {Localization.GetString("CONNECTED")}: {account.ProtocolName}";
		}

		/// <summary>
		/// VKontakte puts the error first and a not-supported note after it. For other accounts,
		/// error code 6 selects the DISCONNECTED_BY_PASSWORD_CHANGED key instead of the generic
		/// CONNECTIONERROR text.
		/// </summary>
		private static string GetLibpurpleErrorConnectionstring(LibPurpleAccount account, string error, int errorCode)
		{
			if (PurpleProvider.AccountIsFacebook(account))
			{
				return $"{Localization.GetString("FACEBOOKCONNECTIONERROR")}: {error}";
			}
			if (PurpleProvider.AccountIsGoogleTalk(account))
			{
				return $"{Localization.GetString("GOOGLETALKCONNECTIONERROR")}: {error}";
			}
			if (PurpleProvider.AccountIsVKontakte(account))
			{
				return $"{error}: {Localization.GetString("VKONTAKTENOTSUPPORT")}";
			}
			if (errorCode == 6)
			{
				return $"{account.ProtocolName}: {Localization.GetString("DISCONNECTED_BY_PASSWORD_CHANGED")}: {error}";
			}
			return $"{account.ProtocolName}: {account.AuthName}: {Localization.GetString("CONNECTIONERROR")}: {error}";
		}

		private static string GetLibpurpleDisconnectString(LibPurpleAccount account)
		{
			if (PurpleProvider.AccountIsFacebook(account))
			{
				return Localization.GetString("FACEBOOKDISCONNECTED");
			}
			if (PurpleProvider.AccountIsGoogleTalk(account))
			{
				return Localization.GetString("GOOGLETALKDISCONNECTED");
			}
			if (PurpleProvider.AccountIsVKontakte(account))
			{
				return Localization.GetString("VKONTAKTEDISCONNECTED");
			}
			// For an account named alice this reads "disconnect: alice: <DISCONNECTED lowercased>:
			// <ProtocolName>". ToLower follows the current culture.
			return $"disconnect: {account.AuthName}: {Localization.GetString("DISCONNECTED").ToLower()}: {account.ProtocolName}";
		}
	}
}
