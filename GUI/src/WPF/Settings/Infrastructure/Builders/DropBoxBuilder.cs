using System.Collections.Generic;
using System.Linq;
using GUI.WPF.Settings.ViewModel.Accounts;
using GarviDex;
using GarviDex.Objects;

namespace GUI.WPF.Settings.Infrastructure.Builders
{
    internal class DropBoxBuilder : AccountBuilder
    {
        public DropBoxBuilder(TorbeLioManager profile, AccountController accountController)
            : base(profile, accountController)
        {
            
        }

        public override IEnumerable<AbstractAccount> BuildAccount()
        {
            var result = new List<AbstractAccount>();

            foreach (var account in Profile.DropboxTokens)
            {
                var dropbox = new DropboxAccount(account, AccountController.Accounts);
                result.Add(dropbox);
            }
            return result;
        }

        public override GUI.WPF.Settings.Infrastructure.Protocols.ProtocolItem[] GetProtocols()
        {
            return new[] { new GUI.WPF.Settings.Infrastructure.Protocols.ProtocolItem(new DropboxAccount(AccountController.Accounts)) };
        }

        public override void SaveAccounts(SettingData dataSetting)
        {
            var accounts = AccountController.Accounts.OfType<DropboxAccount>().ToList();
            List<TorbeLioDropbox> profAccounts = Profile.DropboxTokens;

            if (accounts.Count != profAccounts.Count)
            {
                dataSetting.IsNeedReconnectDropBox = true;
            }
            else
            {
                foreach(DropboxAccount account in accounts)
                {
                    if (!account.IsChanged)
                        continue;

                    dataSetting.IsNeedReconnectDropBox = true;
                }
            }

            Profile.DropboxTokens.Clear();

            foreach (var account in accounts)
            {
                account.SaveProfile();
                var profAcc = account.GetProfileAccount as TorbeLioDropbox;
                if (profAcc != null)
                {
                    Profile.DropboxTokens.Add(profAcc);
                }
            }
        }
    }
}
