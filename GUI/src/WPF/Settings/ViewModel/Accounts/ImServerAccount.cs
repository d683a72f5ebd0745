using System.Collections.Generic;
using GUI.WPF.Settings.Attribytes;
using GUI.WPF.Settings.ViewModel.Control;
using GarviDex.Objects;

namespace GUI.WPF.Settings.ViewModel.Accounts
{
    /// <summary>
    /// An instant-messaging account on a server of its own (Novell, XMPP), kept in a TorbeLioIM: server, port and SSL.
    /// </summary>
    public abstract class ImServerAccount : ProfileAccount<TorbeLioIM>, IHostAccount
    {
        protected ImServerAccount(IEnumerable<AbstractAccount> accounts)
            : base(accounts)
        {
        }

        protected ImServerAccount(TorbeLioIM account, IEnumerable<AbstractAccount> accounts)
            : base(account, accounts)
        {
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

        protected override void Load(TorbeLioIM account)
        {
            UserId = account.UserID;
            Password = account.Password;
            Host = account.Host;
            IsEnabled = account.Enabled;
            Port = account.Port;
            UseSsl = account.UseSSL;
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
