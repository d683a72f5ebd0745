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
    public class AimAccount : ProfileAccount<TorbeLioAIM>
    {
        private const int RWeight = 40;

        public AimAccount(IEnumerable<AbstractAccount> accounts)
            : base(accounts)
        {
        }

        public AimAccount(TorbeLioAIM account, IEnumerable<AbstractAccount> accounts)
            : base(account, accounts)
        {
        }

        public override string ProtocolName
        {
            get { return "AIM"; }
        }

        public override int Weight
        {
            get { return RWeight; }
        }

        public override AbstractAccount Clone()
        {
            return new AimAccount(Accounts);
        }

        protected override bool AllowedCountByLicense()
        {
            return LicenseManager.IsAllowed(AllowedFeature.RAIMAccounts, CountAccountsPlusOne(Accounts));
        }

        protected override void Load(TorbeLioAIM account)
        {
            UserId = account.UserID;
            Password = account.Password;
            IsEnabled = account.Enabled;
        }

        protected override void Write(TorbeLioAIM account)
        {
            account.UserID = UserId;
            account.Password = Password;
            account.Enabled = IsEnabled;
        }
    }
}
