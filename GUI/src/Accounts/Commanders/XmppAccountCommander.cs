namespace GUI.Accounts.Commanders
{
    #region Using Directives

    using System.Collections.Generic;
    using System.Linq;

    using CommunicationProviders.Providers.LibPurple;

    using NLog;

    using ElleLia.Common;
    using ElleLia.Enums;

    using SkyLock;

    using GarviDex.Objects;

    using Providers = CommunicationProviders.Providers.LibPurple;

    #endregion

    public class XmppAccountCommander : AbstractLibPurpleAccountCommander
    {
        #region Properties

        protected override Logger RLogger => LogManager.GetCurrentClassLogger();

        protected override string LicenseFeature => AllowedFeature.RXmppAccounts;

        #endregion

        #region Protected Methods

        protected override void BootstrapAccounts()
        {
            List<TorbeLioIM> accounts = new List<TorbeLioIM>();
            if (Profile.IM != null && Profile.IM.Enabled && !XmppDomainNames.IsFacebook(Profile.IM.Host)
                && !XmppDomainNames.IsGoogleTalk(Profile.IM.Host))
            {
                accounts.Add(Profile.IM);
            }

            accounts.AddRange(
                Profile.ImList.Where(
                    account =>
                    account.Enabled && !XmppDomainNames.IsFacebook(account.Host)
                    && !XmppDomainNames.IsGoogleTalk(account.Host)));

            for (int i = 0; i < accounts.Count; i++)
            {
                EnableAccounts(accounts[i], i + 1);
            }
        }

        protected override void ReconnectAll()
        {
            Provider.DisableaccountByProtocol(Protocol);
            BootstrapAccounts();
        }

        protected override void ChangeStatus(EnuBuddyStatus imStatus)
        {
            LibPurpleAccount imAccount;
            List<LibPurpleAccount> xmppAccount;

            if (Profile.IM != null && Profile.IM.Enabled)
            {
                imAccount = Provider.GetAccount(Profile.IM.UserID, Profile.IM.Host);
                if (imAccount != null && !XmppDomainNames.IsFacebook(imAccount.Domain)
                    && !XmppDomainNames.IsGoogleTalk(imAccount.Domain))
                {
                    imAccount.Status = imStatus;
                    imAccount.NeedReconnect = imStatus != EnuBuddyStatus.OFFLINE;
                }
            }
            else
            {
                xmppAccount = Provider.Accounts;
                foreach (LibPurpleAccount account in xmppAccount)
                {
                    if (account.IsConnected && account.LibPurpleProtocol == EnumLibPurpleProtocol.XMPP
                        && !XmppDomainNames.IsFacebook(account.Domain)
                        && !XmppDomainNames.IsGoogleTalk(account.Domain))
                    {
                        account.Status = imStatus;
                        account.NeedReconnect = imStatus != EnuBuddyStatus.OFFLINE;
                        break;
                    }
                }
            }

            foreach (TorbeLioIM account in Profile.ImList)
            {
                if (account.Enabled)
                {
                    imAccount = Provider.GetAccount(account.UserID, account.Host);
                    if (imAccount != null && !XmppDomainNames.IsFacebook(imAccount.Domain)
                        && !XmppDomainNames.IsGoogleTalk(imAccount.Domain))
                    {
                        imAccount.Status = imStatus;
                        imAccount.NeedReconnect = imStatus != EnuBuddyStatus.OFFLINE;
                    }
                }
            }
        }

        protected override bool IsAccountDomain(string accountDomain)
        {
            return XmppDomainNames.IsSimpleXmpp(accountDomain);
        }

        #endregion
    }
}
