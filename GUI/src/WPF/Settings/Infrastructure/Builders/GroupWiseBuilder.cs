using System.Collections.Generic;
using GUI.WPF.Settings.Infrastructure.Protocols;
using GUI.WPF.Settings.ViewModel.Accounts;
using GarviDex;
using GarviDex.Objects;
using System.Linq;

namespace GUI.WPF.Settings.Infrastructure.Builders
{
    public class GroupWiseBuilder:AccountBuilder
    {
        #region Constructors

        public GroupWiseBuilder(TorbeLioManager profiler, AccountController accountController):base(profiler,accountController)
        {
        }
        #endregion

        #region Override

        public override IEnumerable<ViewModel.Accounts.AbstractAccount> BuildAccount()
        {
            List<AbstractAccount> result = new List<AbstractAccount>();
            GroupWiseAccount converted;
            foreach (var gw in Profile.GwList)
            {
                converted = new GroupWiseAccount(gw, AccountController.Accounts);
                result.Add(converted);
            }

            return result;
        }

        public override ProtocolItem[] GetProtocols()
        {
            return new[]
            {
                        new ProtocolItem( new GroupWiseAccount(AccountController.Accounts))
            };
        }

        public override void SaveAccounts(SettingData dataSetting)
        {
            List<GroupWiseAccount> converted = AccountController.Accounts.OfType<GroupWiseAccount>().ToList();

            GroupWiseAccount firstOrDefault = converted.FirstOrDefault();
            if (firstOrDefault != null)
            {
                dataSetting.IsNeedDeleteAddressBooks = dataSetting.IsNeedReconnectGw = firstOrDefault.IsChanged;
            }
            else
            {
                dataSetting.IsNeedDeleteAddressBooks = dataSetting.IsNeedReconnectGw = Profile.GwList.Count != converted.Count;
            }                
            Profile.GwList.Clear();
            TorbeLioGW converter;
            foreach (GroupWiseAccount item in converted)
            {
                item.SaveProfile();
                converter = item.GetProfileAccount as TorbeLioGW;
                if (converter != null)
                {
                    Profile.GwList.Add(converter);
                }
            }
        }
        #endregion
    }
}
