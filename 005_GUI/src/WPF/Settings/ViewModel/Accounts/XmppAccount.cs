using System.Collections.Generic;
using System.Windows.Controls;
using GUI.WPF.Settings.Attribytes;
using GUI.WPF.Settings.Enums;
using GUI.WPF.Settings.View.Controls;
using GUI.WPF.Settings.ViewModel.Control;
using GarviDex.Common;
using GarviDex.Objects;
using SkyLock;

namespace GUI.WPF.Settings.ViewModel.Accounts
{
    public class XmppAccount : ProfileAccount<TorbeLioIM>, IHostAccount
    {
        private const int RWeight = 30;

        public XmppAccount(IEnumerable<AbstractAccount> accounts)
            : base(accounts)
        {
            IsEnabled = true;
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

        [ApplyData]
        public int Port { get; set; }

        [ApplyData]
        public bool UseSsl { get; set; }

        protected override void Prepare(UserIdPasswordEditViewViewModel editViewModel)
        {
            editViewModel.Port = Port;
        }

        protected override void Saved(UserIdPasswordEditViewViewModel editViewModel)
        {
            Port = editViewModel.Port;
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
            UserId = account.UserID;
            Password = account.Password;
            Host = account.Host;
            IsEnabled = account.Enabled;
            Port = account.Port;
            UseSsl = account.UseSSL;
            SubType = ResolveSubType(account.Host);
        }

        protected override void Write(TorbeLioIM account)
        {
            account.UserID = UserId;
            account.Password = Password;
            account.Host = Host;
            account.Enabled = IsEnabled;
            account.Port = Port;
            account.UseSSL = UseSsl;
        }
    }
}
