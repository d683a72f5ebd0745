using System.Collections.Generic;
using System.Linq;
using GUI.WPF.Settings.ViewModel.Accounts;
using GarviDex;
using GarviDex.Objects;

namespace GUI.WPF.Settings.Infrastructure.Builders
{
    public class LyncBuilder : AccountBuilder
    {
        public LyncBuilder(TorbeLioManager profile, AccountController accountController)
            : base(profile, accountController)
        {
            
        }

        public override IEnumerable<AbstractAccount> BuildAccount()
        {
            var result = new List<AbstractAccount>();

            foreach (var lync in Profile.LyncAccounts)
            {
                var lyncAcc = new LyncAccount(lync, this.AccountController.Accounts);
                result.Add(lyncAcc);
            }
            return result;
        }

        public override GUI.WPF.Settings.Infrastructure.Protocols.ProtocolItem[] GetProtocols()
        {
            return new[] { new GUI.WPF.Settings.Infrastructure.Protocols.ProtocolItem(new LyncAccount(this.AccountController.Accounts)) };
        }

        public override void SaveAccounts(SettingData dataSetting)
        {
            var accounts = AccountController.Accounts.OfType<LyncAccount>().ToList();
            var profAccounts = Profile.LyncAccounts;

            if (accounts.Count != profAccounts.Count)
            {
                dataSetting.IsNeedReconnectLyncAccount = true;
            }
            else
            {
                foreach (LyncAccount account in accounts)
                {
                    if (!account.IsChanged)
                        continue;
                    dataSetting.IsNeedReconnectLyncAccount = true;
                    break;
                }
            }

            Profile.LyncAccounts.Clear();

            foreach(var acc in accounts)
            {
                acc.SaveProfile();
                var profAcc = acc.GetProfileAccount as TorbeLioLync;
                if(profAcc != null)
                {
                    Profile.LyncAccounts.Add(profAcc);
                }
            }
        }
    }
}
