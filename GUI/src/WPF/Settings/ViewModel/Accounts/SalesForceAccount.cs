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
    public class SalesForceAccount : ProfileAccount<TorbeLioSalesForce>
    {
        private const int RWeight = 60;

        public SalesForceAccount(IEnumerable<AbstractAccount> accounts)
            : base(accounts)
        {
        }

        public SalesForceAccount(TorbeLioSalesForce account, IEnumerable<AbstractAccount> accounts)
            : base(account, accounts)
        {
        }

        public override string ProtocolName
        {
            get { return "SalesForce"; }
        }

        public override int Weight
        {
            get { return RWeight; }
        }

        [ApplyData]
        public string SecurityToken { get; set; }

        protected override UserControl CreateView()
        {
            return new SalesForceAccountEditView();
        }

        protected override void Prepare(UserIdPasswordEditViewViewModel editViewModel)
        {
            editViewModel.SecurityToken = SecurityToken;
        }

        protected override void Saved(UserIdPasswordEditViewViewModel editViewModel)
        {
            SecurityToken = editViewModel.SecurityToken;
        }

        public override AbstractAccount Clone()
        {
            return new SalesForceAccount(Accounts);
        }

        protected override bool AllowedCountByLicense()
        {
            return LicenseManager.IsAllowed(AllowedFeature.RSalesforceAccounts, CountAccountsPlusOne(Accounts));
        }

        protected override void Load(TorbeLioSalesForce account)
        {
            UserId = account.UserID;
            Password = account.Password;
            IsEnabled = account.Enabled;
            SecurityToken = account.SecurityToken;
        }

        protected override void Write(TorbeLioSalesForce account)
        {
            account.UserID = UserId;
            account.Password = Password;
            account.Enabled = IsEnabled;
            account.SecurityToken = SecurityToken;
        }
    }
}
