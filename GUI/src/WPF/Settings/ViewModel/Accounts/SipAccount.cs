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
    public class SipAccount : ProfileAccount<TorbeLioSip>, IHostAccount
    {
        private const int RWeight = 10;

        public SipAccount(IEnumerable<AbstractAccount> accounts)
            : base(accounts)
        {
        }

        public SipAccount(TorbeLioSip account, IEnumerable<AbstractAccount> accounts)
            : base(account, accounts)
        {
        }

        public override string ProtocolName
        {
            get { return "SIP"; }
        }

        public override int Weight
        {
            get { return RWeight; }
        }

        [ApplyData]
        public string Name { get; set; }

        [ApplyData]
        public string DialingPlan { get; set; }

        public override bool IsDefaultable
        {
            get { return true; }
        }

        protected override UserControl CreateView()
        {
            return new SipAccountEditView();
        }

        public override AbstractAccount Clone()
        {
            return new SipAccount(Accounts);
        }

        protected override bool AllowedCountByLicense()
        {
            return LicenseManager.IsAllowed(AllowedFeature.RSipObject, CountAccountsPlusOne(Accounts));
        }

        protected override void Load(TorbeLioSip account)
        {
            UserId = account.UserID;
            Password = account.Password;
            Host = account.Host;
            IsEnabled = account.Enabled;
            Name = account.Name;
            DialingPlan = account.DialingPlan;
            IsDefault = account.IsDefault;
        }

        protected override void Write(TorbeLioSip account)
        {
            account.UserID = UserId;
            account.Password = Password;
            account.Host = Host;
            account.Enabled = IsEnabled;
            account.Name = Name;
            account.DialingPlan = DialingPlan;
            account.IsDefault = IsDefault;
        }
    }
}
