using System.Collections.Generic;
using System.Windows.Controls;
using GUI.WPF.Settings.Attribytes;
using GUI.WPF.Settings.Enums;
using GUI.WPF.Settings.View.Controls;
using GUI.WPF.Settings.ViewModel.Control;
using GarviDex.Common;
using GarviDex.Objects;
using SkyLock;

namespace GUI.WPF.Settings.ViewModel.Accounts
{
    public class MsExchangeAccount : ProfileAccount<TorbeLioMsExchange>, IHostAccount
    {
        private const int RWeight = 55;

        public MsExchangeAccount(IEnumerable<AbstractAccount> accounts)
            : base(accounts)
        {
        }

        public MsExchangeAccount(TorbeLioMsExchange account, IEnumerable<AbstractAccount> accounts)
            : base(account, accounts)
        {
        }

        public override string ProtocolName
        {
            get { return "MsExchange"; }
        }

        public override int Weight
        {
            get { return RWeight; }
        }

        public override AbstractAccount Clone()
        {
            return new MsExchangeAccount(Accounts);
        }

        protected override bool AllowedCountByLicense()
        {
            return LicenseManager.IsAllowed(AllowedFeature.RMsExchangeAccounts, CountAccountsPlusOne(Accounts));
        }

        protected override void Load(TorbeLioMsExchange account)
        {
            UserId = account.UserID;
            Password = account.Password;
            Host = account.URL;
            IsEnabled = account.Enabled;
        }

        protected override void Write(TorbeLioMsExchange account)
        {
            account.UserID = UserId;
            account.Password = Password;
            account.URL = Host;
            account.Enabled = IsEnabled;
        }
    }
}
