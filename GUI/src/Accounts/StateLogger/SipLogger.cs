/*
 * Keeps the last reported connection state for each SIP account name and writes a localized
 * message about each report to both the NLog log and the visual log. LogState stores the state in
 * a dictionary keyed by account, builds the text with GetStateMessage and passes it to Log.
 */
using GUI.WPF.VisualLog;
using ElleLia.Enums;
using System;
using System.Collections.Generic;

namespace GUI.Accounts.StateLogger
{
    public class SipLogger
    {
        #region Private fields

        private static readonly NLog.Logger RLogger = NLog.LogManager.GetCurrentClassLogger();
        private static readonly IVisualLogger RVisualLogger = VisualLoggerFactory.GetLogger();

        private readonly Dictionary<string, SipConnectedState> _connectedState = new Dictionary<string, SipConnectedState>();

        #endregion

        #region Logging state

        /// <summary>
        /// Every call logs, even when the new state equals the stored one; a null account makes the
        /// dictionary throw.
        /// </summary>
        public void LogState(string account, SipConnectedState state)
        {
            if (!_connectedState.ContainsKey(account))
            {
                _connectedState.Add(account, state);

                var message = GetStateMessage(account, state);
                Log(message);
            }
            else
            {
                _connectedState[account] = state;

                var message = GetStateMessage(account, state);
                Log(message);                
            }
        }

        /// <summary>
        /// Connected selects the online text and every other state selects the offline text; the
        /// lowercased word is passed after the account name to the localized format string.
        /// </summary>
        private string GetStateMessage(string account, SipConnectedState state)
        {
            if (state == SipConnectedState.Connected)
            {
                return System.String.Format(Locale.Localization.GetString("Account_SIP_Message_Fmt_State"),
                    account,
                    Locale.Localization.GetString("Account_SIP_State_isOnline").ToLower());
            }
            else
            {
                return System.String.Format(Locale.Localization.GetString("Account_SIP_Message_Fmt_State"),
                   account,
                   Locale.Localization.GetString("Account_SIP_State_isOffline").ToLower());
            }
        }

        /// <summary>
        /// Public, so callers can also send their own text to both logs at Info level.
        /// </summary>
        public void Log(string message)
        {
            RLogger.Log(NLog.LogLevel.Info, message);
            RVisualLogger.Log(message);
        }

        #endregion
    }
}
