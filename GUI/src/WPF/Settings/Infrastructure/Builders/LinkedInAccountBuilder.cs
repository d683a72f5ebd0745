using System.Collections.Generic;
using GarviDex;
using GUI.WPF.Settings.ViewModel.Accounts;
using System.Linq;
using GUI.WPF.Settings.Infrastructure.Protocols;
using GarviDex.Objects;

namespace GUI.WPF.Settings.Infrastructure.Builders
{
    public class LinkedInAccountBuilder : AccountBuilder
    {
        #region Constructors

        public LinkedInAccountBuilder(TorbeLioManager profiler, AccountController accountConroller):base(profiler, accountConroller)
        {
        }

        #endregion

        #region Override

        public override IEnumerable<AbstractAccount> BuildAccount()
        {
            List<AbstractAccount> result = new List<AbstractAccount>();
            LinkedInAccount converted;
            foreach (var linkedin in Profile.LinkedInTokens)
            {
                converted = new LinkedInAccount(linkedin, AccountController.Accounts);
                result.Add(converted);
            }

            return result;
        }

        public override ProtocolItem[] GetProtocols()
        {
            return new[]
            {
                        new ProtocolItem(new LinkedInAccount( AccountController.Accounts))
            };
        }

        public override void SaveAccounts(SettingData dataSetting)
        {
            List<LinkedInAccount> converted = AccountController.Accounts.OfType<LinkedInAccount>().ToList();
            List<TorbeLioLinkedIn> oldTokens = Profile.LinkedInTokens;
            if (oldTokens.Count != converted.Count)
            {
                dataSetting.IsNeedReconnectLinkedIn = true;
            }
            else
            {
                foreach (LinkedInAccount item in converted)
                {
                    if (item.IsChanged)
                    {
                        dataSetting.IsNeedReconnectLinkedIn = true;
                        break;
                    }
                }
            }            
            Profile.LinkedInTokens.Clear();
            TorbeLioLinkedIn converter;
            foreach (LinkedInAccount item in converted)
            {
                item.SaveProfile();
                converter = item.GetProfileAccount as TorbeLioLinkedIn;
                if (converter != null)
                {
                    Profile.LinkedInTokens.Add(converter);
                }
            }
        }

        #endregion
    }
}
