namespace GUI.Accounts.Commanders
{
    using System.Linq;

    using CommunicationProviders.Providers.LibPurple;


    using NLog;

    using ElleLia.Abstract;
    using ElleLia.Enums;

    using GarviDex.Objects;

    using SkyLock;

    public class ICQCommander : AbstractLibPurpleAccountCommander
    {

        #region Properties

        protected override Logger RLogger
        {
            get
            {
                return LogManager.GetCurrentClassLogger();
            }
        }

        protected override string LicenseFeature
        {
            get
            {
                return AllowedFeature.RICQAccounts;
            }
        }

        #endregion

        #region Methods


        protected override void BootstrapAccounts()
        {
            if (this.CanEnableAccount())
            {
                var accounts = this.Profile.ICQ.Where(item => item.Enabled).ToList();
                for (var i = 0; i < accounts.Count && i <= 1; ++i)
                {
                    var im = new TorbeLioIM() { UserID = accounts[i].UserID, Password = accounts[i].Password, Enabled = accounts[i].Enabled, Host = string.Empty, Port = 0 };
                    this.EnableAccounts(im, i + 1);
                }
            }
        }

        protected override EnumLibPurpleProtocol Protocol
        {
            get
            {
                return EnumLibPurpleProtocol.ICQ;
            }
        }

        protected override void ChangeStatus(EnuBuddyStatus status)
        {
            if (this.Profile.ICQ.Count > 0 && this.Profile.ICQ[0].Enabled)
            {
                var account = this.Provider.GetAccount(this.Profile.ICQ[0].UserID, string.Empty) as LibPurpleAccount;

                if (account != null)
                {
                    account.Status = status;
                    account.NeedReconnect = status != EnuBuddyStatus.OFFLINE;
                }
            }
        }

        protected override void ReconnectAll()
        {
            this.Provider.DisableaccountByProtocol(this.Protocol);
            this.BootstrapAccounts();
        }

        protected override bool IsAccountDomain(string accountDomain)
        {
            return false;
        }

        #endregion
    }
}
