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
    public class SkypeAccount : ProfileAccount<TorbeLioSkype>
    {
        private const int RWeight = 20;

        public SkypeAccount(IEnumerable<AbstractAccount> accounts)
            : base(accounts)
        {
        }

        public SkypeAccount(TorbeLioSkype account, IEnumerable<AbstractAccount> accounts)
            : base(account, accounts)
        {
        }

        public override string ProtocolName
        {
            get { return "Skype"; }
        }

        public override int Weight
        {
            get { return RWeight; }
        }

        public override AbstractAccount Clone()
        {
            return new SkypeAccount(Accounts);
        }

        protected override bool AllowedCountByLicense()
        {
            return CountAccountsPlusOne(Accounts) < 2;
        }

        protected override void Load(TorbeLioSkype account)
        {
            UserId = account.UserID;
            Password = account.Password;
            IsEnabled = account.Enabled;
        }

        protected override void Write(TorbeLioSkype account)
        {
            account.UserID = UserId;
            account.Password = Password;
            account.Enabled = IsEnabled;
        }
    }
}
