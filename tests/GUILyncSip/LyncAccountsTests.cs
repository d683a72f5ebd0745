using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using CommunicationProviders;
using CommunicationProviders.MultiGroupChat;
using CommunicationProviders.Providers.Lync;
using DataStore.Operations;
using ElleLia.Abstract;
using ElleLia.Enums;
using ElleLia.Providers;
using GarviDex.Objects;
using GUI.Accounts;
using GUI.ChatManagement;
using LyncWrapper;
using LyncWrapper.Args;
using LyncWrapper.Enums;
using Tests.CommunicationProviders;
using Xunit;

namespace Tests.GUILyncSip
{
    /// <summary>
    /// The Lync facade as MainWindow.InitProviders makes it, against the UCWA stand-in. Its network and presence display is
    /// the WPF main view model, which Mono can't load: those two handlers only record here.
    /// </summary>
    [Collection("DataStore")]
    public class LyncAccountsTests : IDisposable
    {
        private class Facade : LyncAccounts
        {
            public volatile bool Connected;

            protected override void ChangedNetworkStatus(AbstractAccount account, NetworkConnectionStateArgs args)
            {
                Connected = args.Status == ConnectionsStatusAccount.Connected;
            }

            protected override void PresenceChanged(AbstractAccount account, EnuBuddyStatus currentPresence)
            {
            }
        }

        private static Facade _facade;
        private readonly UcwaServer.UcwaServer _server = new UcwaServer.UcwaServer();
        private readonly TorbeLioLync _profileAccount;
        private readonly GUI.Infrastructure.GwtalkProfile _profile;

        public LyncAccountsTests(Tests.DataStore.StoreFixture fixture)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            ServicePointManager.DefaultConnectionLimit = 32;
            _server.AddUser("ann@lync.test", "ann-pw", "Ann");
            _server.AddUser("ben@lync.test", "ben-pw", "Ben");
            _server.AddContact("ann@lync.test", "ben@lync.test");
            _server.Start(port);
            _profile = Tests.GUIProfile.ClientProfile.Load();
            _profileAccount = new TorbeLioLync { UserID = "ann@lync.test", Password = "ann-pw", Host = "http://127.0.0.1:" + port, Enabled = true };
            _profile.Lync.Add(_profileAccount);
            _profile.Save();
            _facade = _facade ?? new Facade();
        }

        public void Dispose()
        {
            foreach (var account in ProviderFactory.LyncProvider.GetListAccounts())
                ProviderFactory.LyncProvider.DeleteAccount(account);
            _profile.Lync.Remove(_profileAccount);
            _profile.Save();
            _server.Stop();
        }

        /// <summary>Behind the account gate: what LyncAccountCommander does with the profile's enabled account.</summary>
        private void SignInBehindTheGate()
        {
            _facade.Connected = false;
            var account = ProviderFactory.LyncProvider.CreateAccount(_profileAccount.UserID, _profileAccount.Password,
                _profileAccount.Host, _profileAccount.ExternalDomain, false);
            account.Login();
            LyncProviderTests.WaitFor(() => _facade.Connected && account.Connected && ContactListMethods.Instance.IsBuddyExist("ben@lync.test", BuddyType.Lync));
            LyncProviderTests.WaitForNoPendingRequest(account.Account);
        }

        [Fact]
        public void SignInAtStart_GateHoldsInFreeMode_BehindItTheAccountConnectsAndItsContactsAreStored()
        {
            Assert.False(GUI.Infrastructure.GwtalkProfile.Instance.CanEnableAccounts);
            _facade.EnableAccounts();
            Assert.Null(ProviderFactory.LyncProvider.GetAccountById("ann@lync.test"));

            SignInBehindTheGate();
        }

        /// <summary>What MainWindow does with the facade as the client closes.</summary>
        [Fact]
        public void ShutDownAtClose_SignsTheConnectedAccountOut()
        {
            SignInBehindTheGate();
            var account = ProviderFactory.LyncProvider.GetAccountById("ann@lync.test");

            _facade.ShutDown();

            LyncProviderTests.WaitFor(() => !account.Connected);
        }

        [Fact]
        public void AChatOpenedReachesTheChatWindowsAndItsMessagesTheHistory()
        {
            SignInBehindTheGate();
            BaseChat shown = null;
            var saved = new List<string>();
            // ChatController (WPF) takes the chats of the group chat manager; MainWindow.OnHistoryCallback the facade's history.
            NewChat toChatWindows = c => shown = c;
            HistoryEventDelegate toHistory = (s, m, t) => { lock (saved) saved.Add(m); };
            GroupChatManager.Instance.CreatedNewChat += toChatWindows;
            _facade.OnHistory += toHistory;
            var ben = LyncWorker.CreateAccount("ben@lync.test", "ben-pw", _profileAccount.Host, string.Empty, false);
            LyncConversation benSide = null;
            EventHandler<LyncConversationInviteArgs> invited = (s, e) => { if (s == ben) e.Invite.Accept(); };
            EventHandler<MessageArgs> message = (s, e) => { if (s == ben && e.MessageType == MessageType.Incoming) benSide = e.Conversation; };
            LyncWorker.ConversationInvite += invited;
            LyncWorker.Message += message;
            try
            {
                ben.Enable = true;
                LyncProviderTests.WaitFor(() => ben.IsConnected());

                new LyncOpenChatCommand("sip:ben@lync.test", -1, false).Execute();
                Assert.Equal("ben@lync.test", shown.RemoteAddress);
                Assert.True(shown.SendMessage("Hello Ben"));
                LyncProviderTests.WaitFor(() => benSide != null && benSide.State == MessagingState.Connected);
                Assert.True(benSide.SendMessage("Hi Ann"));

                LyncProviderTests.WaitFor(() => { lock (saved) return saved.Contains("[IN]Hi Ann"); });
                Assert.Contains("[OT]Hello Ben", saved);
            }
            finally
            {
                LyncWorker.ConversationInvite -= invited;
                LyncWorker.Message -= message;
                GroupChatManager.Instance.CreatedNewChat -= toChatWindows;
                _facade.OnHistory -= toHistory;
                ben.Enable = false;
                if (shown != null)
                    shown.CloseSession();
            }
        }
    }
}
