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
    public class LyncAccount : ProfileAccount<TorbeLioLync>, IHostAccount
    {
        private const int RWeight = 25;

        public LyncAccount(IEnumerable<AbstractAccount> accounts)
            : base(accounts)
        {
        }

        public LyncAccount(TorbeLioLync account, IEnumerable<AbstractAccount> accounts)
            : base(account, accounts)
        {
        }

        public override string ProtocolName
        {
            get { return "Lync"; }
        }

        public override int Weight
        {
            get { return RWeight; }
        }

        [ApplyData]
        public string ExternalDomain { get; set; }

        public override AbstractAccount Clone()
        {
            return new LyncAccount(Accounts);
        }

        protected override bool AllowedCountByLicense()
        {
            return LicenseManager.IsAllowed(AllowedFeature.RLyncAccounts, CountAccountsPlusOne(Accounts));
        }

        protected override void Load(TorbeLioLync account)
        {
            UserId = account.UserID;
            Password = account.Password;
            Host = account.Host;
            IsEnabled = account.Enabled;
            ExternalDomain = account.ExternalDomain;
        }

        protected override void Write(TorbeLioLync account)
        {
            account.UserID = UserId;
            account.Password = Password;
            account.Host = Host;
            account.Enabled = IsEnabled;
            account.ExternalDomain = ExternalDomain;
        }
    }
}
