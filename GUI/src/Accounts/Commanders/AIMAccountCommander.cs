using System;
using System.Linq;
using NLog;
using ElleLia.Enums;
using ElleLia.Providers;
using GarviDex.Objects;
using SkyLock;

namespace GUI.Accounts.Commanders
{
    class AIMAccountCommander : AbstractLibPurpleAccountCommander
    {
     
        protected override Logger RLogger
        {
            get { return NLog.LogManager.GetCurrentClassLogger(); }
        }

        protected override string LicenseFeature
        {
            get { return AllowedFeature.RAIMAccounts; }
        }

        protected override EnumLibPurpleProtocol Protocol
        {
            get { return EnumLibPurpleProtocol.AIM; }
        }

        protected override void BootstrapAccounts()
        {
            var accounts = Profile.AIMAccounts.Where(item => item.Enabled).ToList();
            for (var i = 0; i < accounts.Count && i <= 1; i++)
            {
                var profile = new TorbeLioIM();
                profile.UserID = accounts[i].UserID;
                profile.Password = accounts[i].Password;
                profile.Enabled = accounts[i].Enabled;
                profile.Host = string.Empty;
                profile.Port = 0;
                EnableAccounts(profile, i + 1);
            }
        }

        protected override void ChangeStatus(EnuBuddyStatus status)
        {
            if (Profile.AIMAccounts.Count > 0 && Profile.AIMAccounts[0].Enabled)
            {
                var aimAccount = Provider.GetAccount(Profile.AIMAccounts[0].UserID, String.Empty);
                if (aimAccount != null)
                {
                    aimAccount.Status = status;
                    aimAccount.NeedReconnect = !(status == EnuBuddyStatus.OFFLINE);
                }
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
