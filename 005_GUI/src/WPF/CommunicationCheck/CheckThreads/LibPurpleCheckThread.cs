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
                if (libpurpleAccount.IsConnecting)
                {
                    description = Locale.Localization.GetString("CommunicationCheckStateDescr.ReconnectAccount");
                }
                Thread.Sleep(Rtimeout);
            }

            const string title = "CommunicationCheckStateDescr.ConnectState";
            SendChangeEvent(Locale.Localization.GetString(title), description, status);
        }

        private LibPurpleAccount GetLibPurpleAccount()
        {
            List<LibPurpleAccount> accounts;
            if (_libpurple == null)
            {
                return null;
            }

            switch (_account.Type)
            {
                case AccountType.FACEBOOK:
                case AccountType.FBPAGE:
                case AccountType.FACEBOOKIM:
                case AccountType.FBGROUP:
                    accounts = _libpurple.AccountsByProtocol(EnumLibPurpleProtocol.FACEBOOK);
                    break;
                case AccountType.SKYPE:
                    accounts = _libpurple.AccountsByProtocol(EnumLibPurpleProtocol.SKYPE);
                    break;
                case AccountType.TWITTER:
                    accounts = _libpurple.AccountsByProtocol(EnumLibPurpleProtocol.TWITTER);
                    return accounts.FirstOrDefault();
                case AccountType.GOOGLE:
                    accounts = _libpurple.AccountsByProtocol(EnumLibPurpleProtocol.GTALK);
                    return accounts.FirstOrDefault();
                default:
                    throw new NotImplementedException(string.Format("Protocol {0} is not known", _account.Type.ToString()));
            }
            LibPurpleAccount acccount = accounts.FirstOrDefault(p =>
                                        FunctionsForAccount.IsEqualByHostAndUserIdAndPort(p.Domain, p.AuthName, p.Port,
                                        _account.Host, _account.UserId, _account.Port));
            return acccount;
        }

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
