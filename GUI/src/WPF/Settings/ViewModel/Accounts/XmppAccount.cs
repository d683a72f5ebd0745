using System.Collections.Generic;
using GUI.WPF.Settings.Enums;
using GarviDex.Common;
using GarviDex.Objects;
using SkyLock;

namespace GUI.WPF.Settings.ViewModel.Accounts
{
    public class XmppAccount : ImServerAccount
    {
        private const int RWeight = 30;

        public XmppAccount(IEnumerable<AbstractAccount> accounts)
            : base(accounts)
        {
        }

        public XmppAccount(TorbeLioIM account, IEnumerable<AbstractAccount> accounts)
            : base(account, accounts)
        {
        }

        public override string ProtocolName
        {
            get { return "XMPP"; }
        }

        public override int Weight
        {
            get { return RWeight; }
        }

        public XmppAccount(IEnumerable<AbstractAccount> accounts, XmppSubAccount subType)
            : this(accounts)
        {
            SubType = subType;
        }

        /// <summary>The kind of XMPP server, known from its domain.</summary>
        public XmppSubAccount SubType { get; private set; }

        private static XmppSubAccount ResolveSubType(string host)
        {
            switch (FunctionsForAccount.ResolveAccountTypeByDomainXmpp(host))
            {
                case GarviDex.UI.AccountType.GoogleTalk:
                    return XmppSubAccount.GTalk;
                case GarviDex.UI.AccountType.Facebook:
                    return XmppSubAccount.Facebook;
                case GarviDex.UI.AccountType.Vkontakte:
                    return XmppSubAccount.Vk;
                default:
                    return XmppSubAccount.Generic;
            }
        }

        public override AbstractAccount Clone()
        {
            return new XmppAccount(Accounts, SubType);
        }

        protected override bool AllowedCountByLicense()
        {
            return LicenseManager.IsAllowed(SubType == XmppSubAccount.GTalk ? AllowedFeature.RGoogleTalkAccounts : AllowedFeature.RXmppAccounts, CountAccountsPlusOne(Accounts));
        }

        protected override void Load(TorbeLioIM account)
        {
            base.Load(account);
            SubType = ResolveSubType(account.Host);
        }
    }
}
