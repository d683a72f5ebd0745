using System.Collections.Generic;
using GarviDex;
using GUI.WPF.Settings.ViewModel.Accounts;
using System.Linq;
using GUI.WPF.Settings.Infrastructure.Protocols;
using GarviDex.Objects;

namespace GUI.WPF.Settings.Infrastructure.Builders
{
    public class AIMBuilder : AccountBuilder
    {
        #region Constructors

        public AIMBuilder(TorbeLioManager profiler, AccountController accountController) : base(profiler, accountController)
        {
        }

        #endregion

        #region Override
        
        public override IEnumerable<AbstractAccount> BuildAccount()
        {
            List<AbstractAccount> result = new List<AbstractAccount>();
            AimAccount converted = null;
            foreach (var aim in Profile.AIMAccounts)
            {
                converted = new AimAccount(aim, AccountController.Accounts);
                if (!result.Any(a=>a.UserId == aim.UserID))
                {
                    result.Add(converted) ;
                }
            }

            return result;
        }

        public override ProtocolItem[] GetProtocols()
        {
            return new[]
            {
                        new ProtocolItem(new AimAccount( AccountController.Accounts))
            };
        }

        public override void SaveAccounts(SettingData dataSetting)
        {
            List<AimAccount> converted = AccountController.Accounts.OfType<AimAccount>().ToList();
            List<TorbeLioAIM> oldTokens = Profile.AIMAccounts;
            if (converted.Count != oldTokens.Count)
            {
                dataSetting.IsNeedReconnectAIM = true;
            }
            else
            {
                foreach (AimAccount item in converted)
                {
                    if (item.IsChanged)
                    {
                        dataSetting.IsNeedReconnectAIM = true;
                        break;
                    }
                }
            }
            Profile.AIMAccounts.Clear();
            TorbeLioAIM converter;
            foreach (AimAccount item in converted)
            {
                item.SaveProfile();
                converter = item.GetProfileAccount as TorbeLioAIM;
                if (converter != null)
                {
                    Profile.AIMAccounts.Add(converter);
                }
            }
        }

        #endregion
    }
}
