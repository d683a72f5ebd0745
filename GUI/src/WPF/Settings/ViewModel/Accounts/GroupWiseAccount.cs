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
    public class GroupWiseAccount : ProfileAccount<TorbeLioGW>, IHostAccount
    {
        private const int RWeight = 50;

        public GroupWiseAccount(IEnumerable<AbstractAccount> accounts)
            : base(accounts)
        {
        }

        public GroupWiseAccount(TorbeLioGW account, IEnumerable<AbstractAccount> accounts)
            : base(account, accounts)
        {
        }

        public override string ProtocolName
        {
            get { return "GroupWise"; }
        }

        public override int Weight
        {
            get { return RWeight; }
        }

        [ApplyData]
        public int Port { get; set; }

        [ApplyData]
        public bool UseSsl { get; set; }

        [ApplyData]
        public int Version { get; set; }

        protected override UserControl CreateView()
        {
            return new GroupWiseEditAccountView();
        }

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
            return new GroupWiseAccount(Accounts);
        }

        protected override bool AllowedCountByLicense()
        {
            return LicenseManager.IsAllowed(AllowedFeature.RGroupwiseAccounts, CountAccountsPlusOne(Accounts));
        }

        protected override void Load(TorbeLioGW account)
        {
            UserId = account.UserID;
            Password = account.Password;
            Host = account.Host;
            IsEnabled = account.Enabled;
            Port = account.Port;
            UseSsl = account.UseSSL;
            Version = account.Version;
        }

        protected override void Write(TorbeLioGW account)
        {
            account.UserID = UserId;
            account.Password = Password;
            account.Host = Host;
            account.Enabled = IsEnabled;
            account.Port = Port;
            account.UseSSL = UseSsl;
            account.Version = Version;
        }
    }
}
