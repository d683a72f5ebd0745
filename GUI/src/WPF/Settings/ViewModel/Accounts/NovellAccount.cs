using System.Collections.Generic;
using GUI.WPF.Settings.Enums;
using GarviDex.Common;
using GarviDex.Objects;
using SkyLock;

namespace GUI.WPF.Settings.ViewModel.Accounts
{
    public class NovellAccount : ImServerAccount
    {
        private const int RWeight = 35;

        public NovellAccount(IEnumerable<AbstractAccount> accounts)
            : base(accounts)
        {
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

        public override AbstractAccount Clone()
        {
            return new NovellAccount(Accounts);
        }

        protected override bool AllowedCountByLicense()
        {
            return LicenseManager.IsAllowed(AllowedFeature.RNovellAccounts, CountAccountsPlusOne(Accounts));
        }
    }
}
