using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using CommunicationProviders;
using CommunicationProviders.Providers.Lync;
using ContactListControls.Actions;
using DataStore.Presences;
using ElleLia.Enums;
using GarviDex.Objects;
using GUI.ChatManagement;
using LyncWrapper;
using LyncWrapper.Args;
using Tests.CommunicationProviders;
using Tests.GUIProfile;
using Xunit;

namespace Tests.GUISkype
{
    /// <summary>
    /// A chat asked for from the contact list with a Lync contact, against the UCWA stand-in; the account signs in
    /// behind the account gate, as the Lync commander does once the gate passes.
    /// </summary>
    [Collection("Lync")]
    public class LyncContactChatTests : System.IDisposable
    {
        private readonly UcwaServer.UcwaServer _server = new UcwaServer.UcwaServer();
        private readonly TorbeLioLync _profileAccount = new TorbeLioLync { UserID = "carl@lync.test", Enabled = true };
        private LyncAccount _account;

        public void Dispose()
        {
            if (_account != null) ProviderFactory.LyncProvider.DeleteAccount(_account);
            _server.Stop();
            GUI.Infrastructure.GwtalkProfile.Instance.Lync.Remove(_profileAccount);
            GUI.Infrastructure.GwtalkProfile.Instance.Save();
        }

        [Fact]
        public void ChatWithALyncContact_OpensInTheLyncProvider()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _server.AddUser("carl@lync.test", "carl-pw", "Carl");
            _server.AddUser("dora@lync.test", "dora-pw", "Dora");
            _server.Start(port);
            var profile = ClientProfile.Load();
            profile.Lync.Add(_profileAccount);
            profile.Save();
            var contactsLoaded = false;
            System.EventHandler<ContactsLoadedArgs> loaded = (s, e) => contactsLoaded = true;
            LyncWorker.ContactsLoaded += loaded;
            _account = ProviderFactory.LyncProvider.CreateAccount("carl@lync.test", "carl-pw", "http://127.0.0.1:" + port, string.Empty, false);
            _account.Login();
            var watch = Stopwatch.StartNew();
            while (!(_account.IsConnected && contactsLoaded) && watch.ElapsedMilliseconds < 15000)
                Thread.Sleep(50);
            LyncWorker.ContactsLoaded -= loaded;

            new ChatCommandsFactory().CreateNewChatCommand(new EventRequestOpenChatArgs(-1, "Dora", "dora@lync.test", new AccountId(), BuddyType.Lync, false));

            Assert.True(ProviderFactory.LyncProvider.ChatIsExist("dora@lync.test"));
            LyncProviderTests.WaitForNoPendingRequest(_account.Account);
        }
    }
}
