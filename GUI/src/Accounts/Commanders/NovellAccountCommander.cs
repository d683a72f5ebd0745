using GUI.Infrastructure;
using LibPurpleObject;
using NLog;
using ElleLia.Common;
using ElleLia.Enums;
using GarviDex;
using GarviDex.Objects;
using SkyLock;
using System.Linq;

namespace GUI.Accounts.Commanders
{
    public class NovellAccountCommander : AbstractLibPurpleAccountCommander
    {
        protected override Logger RLogger => LogManager.GetCurrentClassLogger();
        protected override string LicenseFeature => AllowedFeature.RNovellAccounts;
        protected override EnumLibPurpleProtocol Protocol => EnumLibPurpleProtocol.Novell;

        protected override void ChangeStatus(EnuBuddyStatus imStatus)
        {
            if (Profile.NovellAccounts.Count > 0 && Profile.NovellAccounts[0].Enabled)
            {
                var account = Provider.GetAccount(Profile.NovellAccounts[0].UserID, Profile.NovellAccounts[0].Host);
                if (account != null)
                {
                    account.Status = imStatus;
                    account.NeedReconnect = imStatus != EnuBuddyStatus.OFFLINE;
                }
            }
        }
        protected override void BootstrapAccounts()
        {
            var enabledAccounts = Profile.NovellAccounts.Where(item => item.Enabled).ToList();
            for (int i = 0; i < enabledAccounts.Count && i <= 1; i++)
            {
                EnableAccounts(enabledAccounts[i], i + 1);
            }
        }

        protected override void ReconnectAll()
        {
            Provider.DisableaccountByProtocol(Protocol);
            BootstrapAccounts();
        }

        protected override bool IsAccountDomain(string accountDomain)
        {
            return false;
        }
    }
}
