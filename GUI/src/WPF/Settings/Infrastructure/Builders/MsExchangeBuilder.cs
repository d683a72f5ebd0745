using System.Collections.Generic;
using System.Linq;
using GUI.WPF.Settings.Infrastructure.Protocols;
using GUI.WPF.Settings.ViewModel.Accounts;
using GarviDex.Objects;
using GarviDex;

namespace GUI.WPF.Settings.Infrastructure.Builders
{
    internal class MsExchangeBuilder : AccountBuilder
    {
        public MsExchangeBuilder(TorbeLioManager profiler, AccountController accountController)
            : base(profiler, accountController)
        {
        }

        public override IEnumerable<AbstractAccount> BuildAccount()
        {
            var accounts = new List<AbstractAccount>();
            foreach (var oneMsAccount in Profile.MsExchangeList)
            {
                var msAccount = new MsExchangeAccount(oneMsAccount, AccountController.Accounts);
                accounts.Add(msAccount);
            }
            return accounts;
        }

        public override ProtocolItem[] GetProtocols()
        {
            return
                new[]
                {
                    new ProtocolItem(new MsExchangeAccount(AccountController.Accounts))
                };
        }

        public override void SaveAccounts(SettingData dataSetting)
        {
            var accounts = AccountController.Accounts.OfType<MsExchangeAccount>().ToList();

            var res = accounts.FirstOrDefault();
            if (res != null)
                dataSetting.IsNeedDeleteAddressBooksExchange = dataSetting.IsNeedReconnectMsExchange = res.IsChanged;
            else
                dataSetting.IsNeedDeleteAddressBooksExchange = dataSetting.IsNeedReconnectMsExchange = (Profile.MsExchangeList.Count != accounts.Count);

            Profile.MsExchangeList.Clear();

            foreach (var oneMsAccount in accounts)
            {
                oneMsAccount.SaveProfile();

                var tmpProfile = oneMsAccount.GetProfileAccount as TorbeLioMsExchange;
                if (tmpProfile != null)
                    Profile.MsExchangeList.Add(tmpProfile);
            }
        }
    }
}
