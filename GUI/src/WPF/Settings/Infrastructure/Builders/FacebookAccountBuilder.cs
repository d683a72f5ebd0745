using System;
using System.Collections.Generic;
using System.Linq;
using GUI.WPF.Settings.Infrastructure.Protocols;
using GUI.WPF.Settings.ViewModel.Accounts;
using GarviDex;
using GarviDex.Objects;

namespace GUI.WPF.Settings.Infrastructure.Builders
{
    public class FacebookAccountBuilder : AccountBuilder
    {

        public FacebookAccountBuilder(TorbeLioManager profiler, AccountController accountController)
            : base(profiler, accountController)
        {
            
        }

        public override IEnumerable<AbstractAccount> BuildAccount()
        {
            var accountsVmList = new List<AbstractAccount>();
            foreach (var fb in Profile.FBAccounts)
            {
                var account = new FacebookAccount(fb, this.AccountController.Accounts);
                if (!accountsVmList.Any(a => a.UserId == fb.UserID))
                {
                    accountsVmList.Add(account);
                }
            }
            return accountsVmList;
        }

        public override ProtocolItem[] GetProtocols()
        {
            return new[] { new ProtocolItem(new FacebookAccount(this.AccountController.Accounts)) };
        }

        public override void SaveAccounts(SettingData dataSetting)
        {
            var accounts = AccountController.Accounts.OfType<FacebookAccount>().ToList();
            var profAccounts = Profile.FBAccounts;

            if (accounts.Count != profAccounts.Count)
            {
                dataSetting.IsNeedReconnecetFacebook = true;
            }
            else
            {
                foreach(FacebookAccount account in accounts)
                {
                    if (!account.IsChanged)
                        continue;
                    dataSetting.IsNeedReconnecetFacebook = true;
                    break;
                }
            }

            Profile.FBAccounts.Clear();

            foreach (var account in accounts)
            {
                account.SaveProfile();
                var profAcc = account.GetProfileAccount as TorbeLioFB;
                if (profAcc != null)
                {
                    Profile.FBAccounts.Add(profAcc);
                }
            }
        }
    }
}
