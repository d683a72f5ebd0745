using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ElleLia.Abstract;
using ElleLia.EventArguments;
using ElleLia.SoapEngine;
using ElleLia.SoapEngine.Data;
using ElleLia.SoapEngine.EventHandlers;
using ElleLia.SoapEngine.Interfaces;
using MsExchangeDriver;
using Xunit;

namespace Tests.MsExchangeDriver
{
    /// <summary>The Exchange stand-in on 127.0.0.1; the account's URL points at it.</summary>
    public class ExchangeFixture : IDisposable
    {
        public readonly ExchangeServer.ExchangeServer Server = new ExchangeServer.ExchangeServer();
        public readonly string Url;

        public ExchangeFixture()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/ews/";
            probe.Stop();
            Server.AddUser("ann", "secret", "ann@corp.example", "Ann Archer");
            Server.AddAddressBook("b1", "Sales");
            Server.AddContact("b1", "c1", new Dictionary<string, string> { { "DisplayName", "Carl Cole" }, { "FirstName", "Carl" }, { "Email", "carl@corp.example" } });
            Server.AddFolder("im", "Conversations", "inbox");
            Server.Start(Url);
        }

        public void Dispose()
        {
            Server.Stop();
        }
    }

    public class ExchangeManagerTests : IClassFixture<ExchangeFixture>
    {
        private static readonly TimeSpan Wait = TimeSpan.FromSeconds(15);
        private readonly ExchangeFixture _f;

        public ExchangeManagerTests(ExchangeFixture fixture)
        {
            _f = fixture;
        }

        private ExchangeManager Connect(string password)
        {
            var manager = ExchangeManager.Instance;
            var done = new ManualResetEventSlim();
            EventHandler<EmailConnectEventArgs> onConnect = (s, e) => done.Set();
            manager.Initialize(new ExchangeAccountParameters(_f.Url, "ann@corp.example", "ann", password, "CORP", false, true, 5, null));
            manager.ConnectChangedEvent += onConnect;
            manager.Login();
            Assert.True(done.Wait(Wait));
            manager.ConnectChangedEvent -= onConnect;
            return manager;
        }

        [Fact]
        public void ConnectsAndReadsAnAddressBook()
        {
            var results = new List<EmailConnectEventArgs>();
            EventHandler<EmailConnectEventArgs> onConnect = (s, e) => results.Add(e);
            ExchangeManager.Instance.ConnectChangedEvent += onConnect;
            Assert.False(Connect("wrong").Connected);
            var manager = Connect("secret");
            ExchangeManager.Instance.ConnectChangedEvent -= onConnect;
            Assert.True(manager.Connected);
            Assert.Equal("ann@corp.example", manager.AccountInfo.EMail);
            Assert.Equal(new[] { false, true }, results.Select(r => r.Success).ToArray());
            Assert.Contains("401", results[0].LoginResult);

            List<AddressBookInfo> books = null;
            var listed = new ManualResetEventSlim();
            manager.GetAddressBookNameListCompletedEvent += (s, e) => { books = e.AddressBookList; listed.Set(); };
            manager.GetAddressBookNameListAsync();
            Assert.True(listed.Wait(Wait));
            Assert.Equal("Sales", books.Single().Name);

            OnlineBookInfoArgs read = null;
            var loaded = new ManualResetEventSlim();
            manager.OnOnlineContactsSaveToStorage += (s, e) => { read = e; loaded.Set(); };
            manager.OnlineBooks.SetSyncStatus(new[] { "b1" });
            manager.UpdateOnlineAddressBooks();
            Assert.Equal(OnlineAddressBookStatus.Updating, manager.OnlineBooks["b1"].Status);
            Assert.True(loaded.Wait(Wait));
            var contact = read.Contacts.Single();
            Assert.Equal("Carl Cole", contact["DisplayName"]);
            Assert.Equal("carl@corp.example", contact["Email"]);
            Assert.Equal("c1", contact["idgroupwise"]);
            manager.OnlineBookSaveToStorageCompleted(this, read);
            Assert.Equal(OnlineAddressBookStatus.Online, manager.OnlineBooks["b1"].Status);
        }

        private class Folders : IConfigFolders
        {
            public string DialedFolderId { get; set; }
            public string IncomingFolderId { get; set; }
            public string MissedFolderId { get; set; }
            public string RecordsFolderId { get; set; }
            public string SmsFolderId { get; set; }
            public string IMFolderId { get; set; }
            public string SocialFolderId { get; set; }
            public string GChatFolderId { get; set; }
        }

        [Fact]
        public void ImSessionIsSynchronisedIntoItsFolder()
        {
            var manager = Connect("secret");
            manager.CallsFolder = new Folders { IMFolderId = "im" };
            ExternalSynchArgs synchronized = null;
            var done = new ManualResetEventSlim();
            manager.ImMessageSyncEvent += (s, e) => synchronized = e;
            manager.AllImEventSynchCompleted += (s, e) => done.Set();
            var session = new SynchronizeImMessage
            {
                Name = "Carl Cole",
                Date = "2026-12-18",
                ImMessages = new List<long> { 7, 8 },
                Content = new List<ImHistoryElement> { new ImHistoryElement { Name = "Carl Cole", Message = "see you at noon", DateTime = DateTime.Now } }
            };

            manager.PutImToSynchronize(this, new EnvelopeMessageSynchArgs<SynchronizeImMessage>(new[] { session }));

            Assert.True(done.Wait(Wait));
            Assert.True(synchronized.Synchronized);
            Assert.Equal(new long[] { 7, 8 }, synchronized.MessageIds.ToArray());
            var item = _f.Server.Items("im").Single();
            Assert.Equal("im", (string)item.Attribute("type"));
            Assert.Contains("Carl Cole", (string)item.Attribute("subject"));
            Assert.Contains("see you at noon", item.Element("body").Value);
        }
    }
}
