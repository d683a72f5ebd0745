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
    public class ICQAccount : ProfileAccount<TorbeLioICQ>
    {
        private const int RWeight = 45;

        public ICQAccount(IEnumerable<AbstractAccount> accounts)
            : base(accounts)
        {
        }

        public ICQAccount(TorbeLioICQ account, IEnumerable<AbstractAccount> accounts)
            : base(account, accounts)
        {
        }

        public override string ProtocolName
        {
            get { return "ICQ"; }
        }

        public override int Weight
        {
            get { return RWeight; }
        }

        public override AbstractAccount Clone()
        {
            return new ICQAccount(Accounts);
        }

        protected override bool AllowedCountByLicense()
        {
            return LicenseManager.IsAllowed(AllowedFeature.RICQAccounts, CountAccountsPlusOne(Accounts));
        }

        protected override void Load(TorbeLioICQ account)
        {
            UserId = account.UserID;
            Password = account.Password;
            IsEnabled = account.Enabled;
        }

        protected override void Write(TorbeLioICQ account)
        {
            account.UserID = UserId;
            account.Password = Password;
            account.Enabled = IsEnabled;
        }
    }
}
