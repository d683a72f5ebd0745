/*
 * Handles an account that has just connected. It builds a connect message with LCDMessageBuilder,
 * passes it to the shared LcdMessage handler, reports the account's current status through
 * PresenceChanged, and logs the connection with the account's auth name. ConnectionStates creates
 * one instance per connect event.
 */
namespace GUI.ConnectionState
{
    using System;

    using CommunicationProviders.EventsHandling;
    using NLog;
    using ElleLia.Enums;
    using ElleLia.Providers;

    /// <summary>
    /// Состояние, при котором мессенджер подключился к сети
    /// </summary>
    public class ConnectionState : IState
    {
        #region RField

        private static readonly Logger RLogger;

        private AbstractAccount _account;
        #endregion

        /// <summary>
        /// Статическая инициализация
        /// </summary>
        static ConnectionState()
        {
            RLogger = LogManager.GetCurrentClassLogger();
        }

        public ConnectionState(AbstractAccount account)
        {
            _account = account;
        }

        #region IState Members

        /// <summary>
        /// Метод, обрабатывающий состояние аккаунта
        /// </summary>
        public void ProcessState()
        {
            string message = LCDMessageBuilder.GetConnectMessage(_account);
            // This call sits outside the try, so an unassigned handler or an exception thrown by
            // it stops ProcessState before the presence update and the log line.
            ConnectionStates.LcdMessage(message);
            try
            {
                // Presence errors, including an unassigned PresenceChanged delegate, are caught
                // and logged, so the connection is still written to the info log below.
                EnuBuddyStatus statuses = _account.Status;
                    ConnectionStates.PresenceChanged(_account, statuses);
            }
            catch(Exception e)
            {
                RLogger.Error(e);
            }
            
            RLogger.Info("Connected : " + _account.AuthName);
        }
        #endregion
    }
}
