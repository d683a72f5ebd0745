using System.Collections.Generic;
using GarviDex;
using GUI.WPF.Settings.ViewModel.Accounts;
using System.Linq;
using GUI.WPF.Settings.Infrastructure.Protocols;
using GarviDex.Objects;

namespace GUI.WPF.Settings.Infrastructure.Builders
{
    public class GoogleTimeLineBuilder:AccountBuilder
    {
        #region Constructors

        public GoogleTimeLineBuilder(TorbeLioManager profiler, AccountController accountController):base(profiler,accountController)
        {
        }

        #endregion

        #region Override

        public override IEnumerable<AbstractAccount> BuildAccount()
        {
            List<AbstractAccount> result = new List<AbstractAccount>();
            GoogleTimelineAccount converted;
            foreach (var google in Profile.GoogleTokens)
            {
                converted = new GoogleTimelineAccount(google, AccountController.Accounts);
                result.Add(converted);
            }

            return result;
        }

        public override ProtocolItem[] GetProtocols()
        {
            return new[]
                            {
                               new ProtocolItem(new GoogleTimelineAccount( AccountController.Accounts))
            };
        }

        public override void SaveAccounts(SettingData dataSetting)
        {
            List<GoogleTimelineAccount> timelines = AccountController.Accounts.OfType<GoogleTimelineAccount>().ToList();
            List<TorbeLioGoogleSocialMedia> oldTokens = Profile.GoogleTokens;
            if (timelines.Count != oldTokens.Count)
            {
                dataSetting.IsNeedGoogleTalkTimeLineReconnect = true;
            }
            else
            {
                foreach (GoogleTimelineAccount timeline in timelines)
                {
                    if (timeline.IsChanged)
                    {
                        dataSetting.IsNeedGoogleTalkTimeLineReconnect = true;
                    }
                }
            }
            Profile.GoogleTokens.Clear();
            TorbeLioGoogleSocialMedia converter;
            foreach (GoogleTimelineAccount item in timelines)
            {
                item.SaveProfile();
                converter = item.GetProfileAccount as TorbeLioGoogleSocialMedia;
                if (converter != null)
                {
                    Profile.GoogleTokens.Add(converter);
                }
            }
        }

        #endregion
    }
}
