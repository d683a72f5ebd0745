/*
 * Handles an account going offline. It builds a localized disconnect text, picks the LCD LED for
 * the account's protocol, sets that LED to Error when an error message was given or to Off
 * otherwise, shows the text and logs the event. For LibPurple accounts it may also start the
 * reconnect timeout.
 */
using CommunicationProviders;
using CommunicationProviders.Providers.LibPurple;
using GUI.Enums;
using NLog;
using ElleLia.Providers;

namespace GUI.ConnectionState
{
	public class DisconnectState : IState
	{
		private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();

		private readonly AbstractAccount _account;

		private readonly string _errorMessage;

		private readonly int _errorCode;

		private AccountPresenceChanged _mAccountPresenceChanged;

		private LcdMessageHandler _mLcdMessageHandler;

		public DisconnectState(AbstractAccount account, string errorMessage, int errorCode)
		{
			_account = account;
			_errorMessage = errorMessage;
			_errorCode = errorCode;
		}

		public AccountPresenceChanged AccontPresenceChanged
		{
			get { return _mAccountPresenceChanged; }
			set { _mAccountPresenceChanged = value; }
		}

		public LcdMessageHandler LcdMessage
		{
			get { return _mLcdMessageHandler; }
			set { _mLcdMessageHandler = value; }
		}

		/// <summary>
		/// XMPP accounts are tested for Facebook, Google Talk and VKontakte in that order before
		/// falling back to the generic Im LED. LibPurple protocols not listed get None, which
		/// suppresses LCD output in ProcessState.
		/// </summary>
		private EnuLcdLeds GetLibpurpleLcdLeds(LibPurpleAccount account)
		{
			switch (account.LibPurpleProtocol)
			{
			case ElleLia.Enums.EnumLibPurpleProtocol.XMPP:
				if (PurpleProvider.AccountIsFacebook(account))
				{
					return EnuLcdLeds.Facebook;
				}
				if (PurpleProvider.AccountIsGoogleTalk(account))
				{
					return EnuLcdLeds.GTalk;
				}
				if (PurpleProvider.AccountIsVKontakte(account))
				{
					return EnuLcdLeds.Vk;
				}
				return EnuLcdLeds.Im;
			case ElleLia.Enums.EnumLibPurpleProtocol.Novell:
				return EnuLcdLeds.NM;
			case ElleLia.Enums.EnumLibPurpleProtocol.AIM:
				return EnuLcdLeds.AIM;
			case ElleLia.Enums.EnumLibPurpleProtocol.ICQ:
				return EnuLcdLeds.ICQ;
			default:
				return EnuLcdLeds.None;
			}
		}

		/// <summary>
		/// Only LibPurple and SkypeIm accounts yield an LED. Any other protocol, or a
		/// LibPurple-typed account that is not a LibPurpleAccount instance, returns None.
		/// </summary>
		private EnuLcdLeds GetLcdLeds()
		{
			EnuLcdLeds result = EnuLcdLeds.None;
			switch (_account.ProtocolType)
			{
			case ElleLia.Enums.EnuProtocols.LibPurple:
				if (_account is LibPurpleAccount account2)
				{
					result = GetLibpurpleLcdLeds(account2);
				}
				break;
			case ElleLia.Enums.EnuProtocols.SkypeIm:
				result = EnuLcdLeds.Skype;
				break;
			}
			return result;
		}

		/// <summary>
		/// Sets the Im LED to Error or Off only when FineLibpurpleOnlineAccounts returns false for
		/// the account's protocol. A null account or the On status leaves the LED unchanged.
		/// </summary>
		private void SendLibpurpleLcdStatus(LibPurpleAccount account, EnuLedStatus state)
		{
			if (account != null)
			{
				switch (state)
				{
				case EnuLedStatus.On:
					break;
				case EnuLedStatus.Error:
					if (!ConnectionStates.FineLibpurpleOnlineAccounts(account.LibPurpleProtocol))
					{
						ConnectionStates.SetLcdState(EnuLcdLeds.Im, EnuLedStatus.Error);
					}
					break;
				case EnuLedStatus.Off:
					if (!ConnectionStates.FineLibpurpleOnlineAccounts(account.LibPurpleProtocol))
					{
						ConnectionStates.SetLcdState(EnuLcdLeds.Im, EnuLedStatus.Off);
					}
					break;
				}
			}
		}

		/// <summary>
		/// The Im LED goes through the gated LibPurple path, while any other LED is set directly.
		/// The message text is sent to the LCD in both cases.
		/// </summary>
		private void SendLCDMessage(EnuLedStatus status, EnuLcdLeds lcdLeds, string lcdMessage)
		{
			LibPurpleAccount account = _account as LibPurpleAccount;
			if (lcdLeds == EnuLcdLeds.Im)
			{
				SendLibpurpleLcdStatus(account, status);
			}
			else
			{
				ConnectionStates.SetLcdState(lcdLeds, status);
			}
			ConnectionStates.LcdMessage(lcdMessage);
		}

		public void ProcessState()
		{
			string disconnectMessage = LCDMessageBuilder.GetDisconnectMessage(_account, _errorMessage, _errorCode);
			LibPurpleAccount libPurpleAccount = _account as LibPurpleAccount;
			EnuLcdLeds lcdLeds = GetLcdLeds();
			if (!string.IsNullOrEmpty(_errorMessage))
			{
				if (lcdLeds != EnuLcdLeds.None)
				{
					SendLCDMessage(EnuLedStatus.Error, lcdLeds, disconnectMessage);
					if (libPurpleAccount != null)
					{
						// Updated only on an error disconnect with a known LED. On a plain
						// disconnect, or when the LED is None, the earlier NeedReconnect value is
						// kept and read by the check below.
						libPurpleAccount.NeedReconnect = !libPurpleAccount.IsDisconnectedNotFatal(_errorCode);
					}
				}
				RLogger.Log(LogLevel.Info, $"Account '{_account.AuthName}' disconnected. Error: {_errorMessage}");
			}
			else
			{
				if (lcdLeds != EnuLcdLeds.None)
				{
					SendLCDMessage(EnuLedStatus.Off, lcdLeds, disconnectMessage);
				}
				RLogger.Log(LogLevel.Info, $"Account '{_account.AuthName}' disconnected");
			}
			// NetworkDisconnectState sets NetworkDisconnected, so a disconnect caused by losing
			// the network skips this timer and NetworkConnectState re-enables the account later.
			// The account must also pass CheckEnableInProfileHandler and still have NeedReconnect
			// set.
			if (libPurpleAccount != null && !libPurpleAccount.NetworkDisconnected && ConnectionStates.CheckEnableInProfileHandler(libPurpleAccount) && libPurpleAccount.NeedReconnect)
			{
				libPurpleAccount.ReconnectTimoOut();
			}
		}
	}
}
