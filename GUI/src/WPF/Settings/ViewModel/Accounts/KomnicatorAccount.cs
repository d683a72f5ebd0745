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
    public class KomnicatorAccount : ProfileAccount<TorbeLioGwTalk>
    {
        private const int RWeight = 0;

        public KomnicatorAccount(IEnumerable<AbstractAccount> accounts)
            : base(accounts)
        {
        }

        public KomnicatorAccount(TorbeLioGwTalk account, IEnumerable<AbstractAccount> accounts)
            : base(account, accounts)
        {
        }

        public override string ProtocolName
        {
            get { return "Komnicator"; }
        }

        public override int Weight
        {
            get { return RWeight; }
        }

        public override bool IsDeletable
        {
            get { return false; }
        }

        public override AbstractAccount Clone()
        {
            return new KomnicatorAccount(Accounts);
        }

        protected override bool AllowedCountByLicense()
        {
            return CountAccountsPlusOne(Accounts) < 2;
        }

        protected override void Load(TorbeLioGwTalk account)
        {
            UserId = account.UserID;
            Password = account.Password;
            IsEnabled = true;
        }

        protected override void Write(TorbeLioGwTalk account)
        {
            account.UserID = UserId;
            account.Password = Password;
        }
    }
}
