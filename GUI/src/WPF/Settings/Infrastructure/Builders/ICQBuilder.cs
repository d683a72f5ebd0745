using System.Collections.Generic;
using System.Linq;
using GUI.WPF.Settings.ViewModel.Accounts;
using GarviDex;
using GarviDex.Objects;

namespace GUI.WPF.Settings.Infrastructure.Builders
{
    public class ICQBuilder : AccountBuilder
    {

        public ICQBuilder(TorbeLioManager profile, AccountController accountController)
            : base(profile, accountController)
        {
            
        }

        public override IEnumerable<AbstractAccount> BuildAccount()
        {
            var result = new List<AbstractAccount>();

            foreach(var icq in Profile.ICQAccounts)
            {
                var icqAccount = new ICQAccount(icq, this.AccountController.Accounts);
                result.Add(icqAccount);
            }
            return result;
        }

        public override GUI.WPF.Settings.Infrastructure.Protocols.ProtocolItem[] GetProtocols()
        {
            return new[] { new GUI.WPF.Settings.Infrastructure.Protocols.ProtocolItem(new ICQAccount(this.AccountController.Accounts)) };
        }

        public override void SaveAccounts(SettingData dataSetting)
        {
            var accounts = AccountController.Accounts.OfType<ICQAccount>().ToList();

            dataSetting.IsNeedICQReconnect = (accounts.Count != Profile.ICQAccounts.Count);

            if (!dataSetting.IsNeedICQReconnect)
            {
                dataSetting.IsNeedICQReconnect = accounts.Any(a => a.IsChanged);
            }

            Profile.ICQAccounts.Clear();

            foreach (var account in accounts)
            {
                var profAcc = new TorbeLioICQ();
                profAcc.UserID = account.UserId;
                profAcc.Password = account.Password;
                profAcc.Enabled = account.IsEnabled;
                Profile.ICQAccounts.Add(profAcc);
            }
        }
    }
}
