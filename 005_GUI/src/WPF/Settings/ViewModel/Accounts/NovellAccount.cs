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
    public class NovellAccount : ProfileAccount<TorbeLioIM>, IHostAccount
    {
        private const int RWeight = 35;

        public NovellAccount(IEnumerable<AbstractAccount> accounts)
            : base(accounts)
        {
            IsEnabled = true;
        }

        public NovellAccount(TorbeLioIM account, IEnumerable<AbstractAccount> accounts)
            : base(account, accounts)
        {
        }

        public override string ProtocolName
        {
            get { return "Novell"; }
        }

        public override int Weight
        {
            get { return RWeight; }
        }

        [ApplyData]
        public int Port { get; set; }

        [ApplyData]
        public bool UseSsl { get; set; }

        protected override void Prepare(UserIdPasswordEditViewViewModel editViewModel)
        {
            editViewModel.Port = Port;
        }

        protected override void Saved(UserIdPasswordEditViewViewModel editViewModel)
        {
            Port = editViewModel.Port;
        }

        public override AbstractAccount Clone()
        {
            return new NovellAccount(Accounts);
        }

        protected override bool AllowedCountByLicense()
        {
            return LicenseManager.IsAllowed(AllowedFeature.RNovellAccounts, CountAccountsPlusOne(Accounts));
        }

        protected override void Load(TorbeLioIM account)
        {
            UserId = account.UserID;
            Password = account.Password;
            Host = account.Host;
            IsEnabled = account.Enabled;
            Port = account.Port;
            UseSsl = account.UseSSL;
        }

        protected override void Write(TorbeLioIM account)
        {
            account.UserID = UserId;
            account.Password = Password;
            account.Host = Host;
            account.Enabled = IsEnabled;
            account.Port = Port;
            account.UseSSL = UseSsl;
        }
    }
}
