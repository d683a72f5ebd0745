/*
 * Takes a LibPurple account offline when the network drops. Disable is called and then
 * NetworkDisconnected is set, which keeps DisconnectState from scheduling a reconnect.
 */
using System;
using CommunicationProviders;
using CommunicationProviders.Providers.LibPurple;
using NLog;
using ElleLia.Enums;
using ElleLia.Providers;

namespace GUI.ConnectionState
{
	internal class NetworkDisconnectState : IState
	{
		private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();

		private readonly AbstractAccount _account;

		public NetworkDisconnectState(AbstractAccount account)
		{
			_account = account;
		}

		public void ProcessState()
		{
			if (_account is LibPurpleAccount libPurpleAccount)
			{
				// If Disable throws, the flag stays unset and the exception is only logged.
				try
				{
					libPurpleAccount.Disable();
					libPurpleAccount.NetworkDisconnected = true;
				}
				catch (Exception ex)
				{
					RLogger.Log(LogLevel.Error, ex);
				}
			}
		}
	}
}
