using System.Collections.Generic;
using System.Linq;
using CommunicationProviders;
using CommunicationProviders.Providers.CounterPath;
using ElleLia.Enums;
using GarviDex.Objects;
using GUI.Accounts;
using Xunit;

namespace Tests.GUIAccounts
{
    /// <summary>
    /// The account status commands the main window runs, over the providers and their stand-ins. Without a licence and
    /// without the vendor account's sign-in (which needs the WPF main window here) no account may be enabled.
    /// </summary>
    public class AccountStatusTests : System.IDisposable
    {
        private readonly SkypeClient.Client _skype;

        public AccountStatusTests()
        {
            var profile = Tests.GUIProfile.ClientProfile.Load();
            SkypeClient.Client.RegisterUser("frank.skype", "pw", "Frank");
            if (!profile.Skype.Exists(a => a.UserID == "frank.skype"))
                profile.Skype.Add(new TorbeLioSkype { UserID = "frank.skype", Password = "pw", Enabled = true });
            ProviderFactory.Skype.Init(false);
            _skype = (SkypeClient.Client)ProviderFactory.Skype.ClientClass;
        }

        /// <summary>
        /// The commanders stay subscribed to the shared Dropbox manager and answer through the WPF main view model, which
        /// can't load here: the later Dropbox tests must not reach them. The Skype accounts made here go too.
        /// </summary>
        public void Dispose()
        {
            foreach (var name in new[] { "OnConnectionStatusChanged", "OnEventMessage" })
            {
                var field = typeof(PelnoTro.SocialMedia.Dropbox.DropboxManager).GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                var handlers = (System.Delegate)field.GetValue(PelnoTro.SocialMedia.Dropbox.DropboxManager.Instance);
                foreach (var handler in handlers.GetInvocationList())
                    if (handler.Target is GUI.Accounts.Commanders.DropboxAccountCommander)
                        handlers = System.Delegate.Remove(handlers, handler);
                field.SetValue(PelnoTro.SocialMedia.Dropbox.DropboxManager.Instance, handlers);
            }
            foreach (var account in ProviderFactory.Skype.GetListAccounts.ToArray())
                ProviderFactory.Skype.DeleteAccount(account);
        }

        [Fact]
        public void Skype_PresenceOfAllAccountsSetThenOfflineCommandSignsOut()
        {
            ProviderFactory.Skype.CreateAccount("frank.skype", "pw", string.Empty);

            AccountStatusCommandFactory.Instance.AccountsPresenceChanger.ChangeAllAccountsStatus(EnuBuddyStatus.DND);
            Assert.Equal(SkypeClient.OnlineStatus.DoNotDisturb, _skype.CurrentUser.Status);

            AccountStatusCommandFactory.Instance.SkypeStatusCommandFactory.OfflineCommand.Execute();
            Assert.Null(_skype.CurrentUser);
        }

        [Fact]
        public void OnlineCommand_EnablesNoAccountWithoutSignIn()
        {
            Assert.False(GUI.Infrastructure.GwtalkProfile.Instance.CanEnableAccounts);
            _skype.SignOut();

            AccountStatusCommandFactory.Instance.SkypeStatusCommandFactory.OnlineCommand.Execute();

            Assert.Null(_skype.CurrentUser);
        }

        [Fact]
        public void Sip_CommandsLeaveTheEngineAloneInFreeMode()
        {
            var provider = ProviderFactory.CounterPath;
            provider.Init(false);
            var profile = GUI.Infrastructure.GwtalkProfile.Instance;
            if (!profile.Sip.Exists(a => a.UserID == "frank"))
                profile.Sip.Add(new TorbeLioSip { Name = "Frank", UserID = "frank", Password = "pw", Host = "office.test", Enabled = true });
            provider.LoginAccounts(new List<global::ElleLia.Providers.IAccount> { new SipAccountCountPath("frank", "pw", "office.test") });

            AccountStatusCommandFactory.Instance.SipStatusCommandFactory.OfflineCommand.Execute();

            Assert.True(provider.AccountIsConnected("frank", "office.test"));
            provider.LogoutAccounts(new List<global::ElleLia.Providers.IAccount> { new SipAccountCountPath("frank", "pw", "office.test") });
        }
    }
}
