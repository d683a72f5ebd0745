using System.Collections.Generic;
using GarviDex;
using GUI.WPF.Settings.ViewModel.Accounts;
using System.Linq;
using GUI.WPF.Settings.Infrastructure.Protocols;
using GarviDex.Objects;

namespace GUI.WPF.Settings.Infrastructure.Builders
{
    public class KomnicatorBuilder : AccountBuilder
    {
        #region Constructors

        public KomnicatorBuilder(TorbeLioManager profiler, AccountController accountController) : base(profiler, accountController)
        {
        }

        #endregion

        #region Override

        public override IEnumerable<AbstractAccount> BuildAccount()
        {
            List<AbstractAccount> result = new List<AbstractAccount>();
            if (Profile.GWTalkAcc != null && !string.IsNullOrEmpty(Profile.GWTalkAcc.UserID) && !string.IsNullOrEmpty(Profile.GWTalkAcc.Password))
            {
                result.Add(new KomnicatorAccount(Profile.GWTalkAcc, AccountController.Accounts));
            }
            return result;
        }

        public override ProtocolItem[] GetProtocols()
        {
            return new[]
            {
                        new ProtocolItem(new KomnicatorAccount( AccountController.Accounts))
            };
        }

        public override void SaveAccounts(SettingData dataSetting)
        {
            KomnicatorAccount converted = AccountController.Accounts.OfType<KomnicatorAccount >().FirstOrDefault();
            if (converted != null)
            {
                TorbeLioGwTalk pr = converted.GetProfileAccount as TorbeLioGwTalk;                
                dataSetting.IsNeedReconnectKomnicator = converted.IsChanged;
                converted.SaveProfile();
                TorbeLioGwTalk converter = converted.GetProfileAccount as TorbeLioGwTalk;
                if (converter != null)
                {
                    Profile.GWTalkAcc = converter;
                }                
            }
        }

        #endregion
    }
}
