/*
 * Checks an instant-messaging account by finding the matching account in the shared LibPurple
 * provider and polling its connection state. GetLibPurpleAccount maps the account type to a
 * protocol and picks a match. Execute then polls up to 16 times, 500 ms apart, and stops early
 * once the account is connected. The last description seen becomes the single state reported
 * through SendChangeEvent, which replaces the account's state list and raises completion.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using CommunicationProviders;
using CommunicationProviders.Providers.LibPurple;
using GUI.WPF.Licensing;
using GUI.WPF.CommunicationCheck.Model;
using ElleLia.Enums;
using GarviDex.Common;
using GarviDex.UI;

namespace GUI.WPF.CommunicationCheck.CheckThreads
{
    [LicenseProvider(typeof(WpfRadLicenseProvider))]
    public class LibPurpleCheckThread : BaseCheckThread
    {
        #region Constants
        /// <summary>
        /// This is the delay between polls; with RAttemptsCount the check waits at most about 16 ×
        /// 500 ms = 8 seconds.
        /// </summary>
        private const int Rtimeout = 500;
        private const int RAttemptsCount = 16;
        #endregion

        #region Variables
        private readonly PurpleProvider _libpurple;
        #endregion

        #region Constructor
        static LibPurpleCheckThread()
        {
            LicenseManager.Validate(typeof(LibPurpleCheckThread));
        }

        public LibPurpleCheckThread(AccountCommunicationCheck account)
            : base(account)
        {
            _libpurple = ProviderFactory.LibPurpleProvider;
            ThreadRunning = false;
        }
        #endregion

        #region Override methods

        #region Execute
        protected override void Execute()
        {
            LibPurpleAccount libpurpleAccount = GetLibPurpleAccount();
            CommunicationCheckStatus status = CommunicationCheckStatus.FAIL;
            string description = string.Empty;
            // Each round, GetAccountStatus refreshes description: a connected account ends the
            // loop with OK, a connecting account keeps the loop waiting, and otherwise the
            // provider's last error is kept. A missing account breaks at once with a not-found
            // message, so it never reaches the IsConnecting read below.
            for (int i = 0; i < RAttemptsCount; i++)
            {
                if (libpurpleAccount != null)
                {
                    if (GetAccountStatus(libpurpleAccount, out description))
                    {
                        status = CommunicationCheckStatus.OK;
                        break;
                    }
                }
                else
                {
                    description = Locale.Localization.GetString("CommunicationCheckStateDescr.CantFindLibPurpleAccount");
                    break;
                }
                // While the account is still connecting, the shown text is replaced with a
                // reconnect message. That message is what remains if all 16 rounds pass without a
                // connection.
                if (libpurpleAccount.IsConnecting)
                {
                    description = Locale.Localization.GetString("CommunicationCheckStateDescr.ReconnectAccount");
                }
                Thread.Sleep(Rtimeout);
            }

            const string title = "CommunicationCheckStateDescr.ConnectState";
            SendChangeEvent(Locale.Localization.GetString(title), description, status);
        }

        /// <summary>
        /// Returns null when no provider exists. Facebook, FacebookTimeLine, Xmpp, Vkontakte and
        /// Novell accounts are matched on host, user id and port. AIM and ICQ accounts are matched
        /// on an auth name equal to the display name. Google Talk takes the first XMPP account the
        /// provider recognises as Google. Any other type throws NotImplementedException, which
        /// Execute does not catch.
        /// </summary>
        private LibPurpleAccount GetLibPurpleAccount()
        {
            List<LibPurpleAccount> accounts;
            if (_libpurple == null)
            {
                return null;
            }

            switch (_account.Type)
            {
                case AccountType.Facebook:
                case AccountType.FacebookTimeLine:
                case AccountType.Xmpp:
                case AccountType.Vkontakte:
                    accounts = _libpurple.AccountsByProtocol(EnumLibPurpleProtocol.XMPP);
                    break;
                case AccountType.Novell:
                    accounts = _libpurple.AccountsByProtocol(EnumLibPurpleProtocol.Novell);
                    break;
                case AccountType.AIM:
                    accounts = _libpurple.AccountsByProtocol(EnumLibPurpleProtocol.AIM);
                    return accounts.FirstOrDefault(p => p.AuthName == _account.DisplayName);
                case AccountType.ICQ:
                    accounts = _libpurple.AccountsByProtocol(EnumLibPurpleProtocol.ICQ);
                    return accounts.FirstOrDefault(p => p.AuthName == _account.DisplayName);
                case AccountType.GoogleTalk:
                    accounts = _libpurple.AccountsByProtocol(EnumLibPurpleProtocol.XMPP);
                    return accounts.FirstOrDefault(PurpleProvider.AccountIsGoogle);
                default:
                    throw new NotImplementedException(string.Format("Protocol {0} is not known", _account.Type.ToString()));
            }
            LibPurpleAccount acccount = accounts.FirstOrDefault(p =>
                                        FunctionsForAccount.IsEqualByHostAndUserIdAndPort(p.Domain, p.AuthName, p.Port,
                                        _account.Host, _account.UserId, _account.Port));
            return acccount;
        }

        /// <summary>
        /// Only a connected account returns true. The out text is always set, so the caller can
        /// show it even on failure.
        /// </summary>
        private bool GetAccountStatus(LibPurpleAccount account, out string accountStatus)
        {
            bool success = false;
            if (account.IsConnected)
            {
                accountStatus = Locale.Localization.GetString("CommunicationCheckStateDescr.ConnectOk");
                success = true;
            }
            else if (account.IsConnecting)
            {
                accountStatus = Locale.Localization.GetString("CommunicationCheckStateDescr.ConnectIn");
            }
            else
            {
                accountStatus = account.GetLastError();
            }
            return success;
        }

        /// <summary>
        /// A fresh single-entry list replaces any earlier states before ThreadRunning is cleared
        /// and completion is raised.
        /// </summary>
        private void SendChangeEvent(string title, string description, CommunicationCheckStatus status)
        {
            CommunicationCheckState accountState = new CommunicationCheckState();
            accountState.SetState(title, description, status);
            List<CommunicationCheckState> accountStateList = new List<CommunicationCheckState>() { accountState };
            _account.State = accountStateList;
            ThreadRunning = false;
            SendCompletedEvent();
        }
        #endregion
        #endregion
    }
}
