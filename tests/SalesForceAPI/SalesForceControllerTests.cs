using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using DataSynchronization.DataTransferObjects;
using DataSynchronization.Delegates;
using ElleLia.Abstract;
using SalesForceAPI;
using SalesForceAPI.EventArguments;
using Xunit;

namespace Tests.SalesForceAPI
{
    public class SalesForceControllerTests : IDisposable
    {
        private readonly SalesForceServer.SalesForceServer _server;

        public SalesForceControllerTests()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _server = new SalesForceServer.SalesForceServer(port);
            _server.AddUser("agent@example.org", "secretTOKEN");
            global::SalesForceAPI.Properties.Settings.Default["SforceServiceUrl"] = _server.Url;
        }

        public void Dispose()
        {
            _server.Dispose();
        }

        private static SalesForceConnectEventArgs Login(SalesForceControllerImpl controller, string password)
        {
            SalesForceConnectEventArgs result = null;
            var done = new ManualResetEventSlim();
            controller.ConnectEvent += (s, e) => { result = e; done.Set(); };
            controller.Login("agent@example.org", password, "TOKEN", null);
            Assert.True(done.Wait(20000));
            return result;
        }

        [Fact]
        public void LoginSendsPasswordWithTokenAndRefusesAWrongOne()
        {
            using (var controller = new SalesForceControllerImpl())
            {
                Assert.True(Login(controller, "secret").Connected);
                Assert.True(controller.Connected);
                string message;
                Assert.True(controller.Ping(out message));
            }

            using (var controller = new SalesForceControllerImpl())
            {
                Assert.False(Login(controller, "wrong").Connected);
                Assert.False(controller.Connected);
            }
        }

        [Fact]
        public void ContactsAndLeadsAreImported()
        {
            _server.Add("Contact", new Dictionary<string, string> { { "FirstName", "Ada" }, { "LastName", "Byron" }, { "Name", "Ada Byron" }, { "Email", "ada@example.org" }, { "Phone", "+41441234567" }, { "MailingStreet", "Main 1" }, { "MailingCity", "Zurich" }, { "Title", "Countess" } });
            _server.Add("Lead", new Dictionary<string, string> { { "FirstName", "Alan" }, { "LastName", "Turing" }, { "Name", "Alan Turing" }, { "Company", "Bletchley" }, { "Title", "Cryptanalyst" } });
            using (var controller = new SalesForceControllerImpl())
            {
                Login(controller, "secret");
                var loaded = new List<ContactsLoadFromAddressBookArgs>();
                var done = new ManualResetEventSlim();
                controller.ContactsLoadFromAddressBookEvent += (s, e) => { loaded.Add(e); done.Set(); };

                Assert.True(controller.GetAddressBookContactsAsync("Contact"));
                Assert.True(done.Wait(20000));
                var contact = loaded[0].Contacts.Single();
                Assert.Equal("Ada Byron", contact[FieldsForImport.RFieldDisplayName]);
                Assert.Equal("ada@example.org", contact["Email"]);
                Assert.Equal("+41441234567", contact[global::ElleLia.Enums.BuddyType.OfficePhone.ToString()]);
                Assert.StartsWith("Main 1, Zurich", contact[FieldsForImport.RFieldBusinessAddress]);
                Assert.Equal("Countess", contact["Job Title"]);
                Assert.Equal(string.Empty, contact["Manager Name"]);

                done.Reset();
                Assert.True(controller.GetAddressBookContactsAsync("lead"));
                Assert.True(done.Wait(20000));
                Assert.Equal("Bletchley", loaded[1].Contacts.Single()[FieldsForImport.RFieldCompany]);
                Assert.Equal("Cryptanalyst", loaded[1].Contacts.Single()["Job Title"]);
                Assert.Equal(string.Empty, loaded[1].Contacts.Single()["Manager Name"]);
            }
        }

        [Fact]
        public void HistoryPutWhileDisconnectedCompletesWithoutSaving()
        {
            using (var controller = new SalesForceControllerImpl())
            {
                var completed = new List<string>();
                controller.OnCallSynchronizationCompleted += (s, e) => completed.Add("call");
                controller.OnSmsSynchronizationCompleted += (s, e) => completed.Add("sms");
                controller.OnImSynchronizationCompleted += (s, e) => completed.Add("im");

                controller.PutCallToSalesForce(this, new SalesForceSynchCallsArgs(new[] { new SalesForceSynchCall { Id = 1, Begin = DateTime.Now } }));
                controller.PutSmsToSalesForce(this, new SalesForceSmsSynchArgs(new[] { new SalesForceSmsMessage { ID = 2, SendTime = DateTime.Now } }));
                controller.PutImToSalesForce(this, new SalesForceImSynchArgs(new[] { new SalesForceImMessage { RecipientID = "x", Date = DateTime.Now } }));

                Assert.Equal(new[] { "call", "sms", "im" }, completed);
                Assert.Empty(_server.Records("Task"));
            }
        }

        [Fact]
        public void EmptyHistoryPutWhileConnectedCompletes()
        {
            using (var controller = new SalesForceControllerImpl())
            {
                Login(controller, "secret");
                var completed = new List<string>();
                controller.OnCallSynchronizationCompleted += (s, e) => completed.Add("call");
                controller.OnSmsSynchronizationCompleted += (s, e) => completed.Add("sms");
                controller.OnImSynchronizationCompleted += (s, e) => completed.Add("im");

                controller.PutCallToSalesForce(this, new SalesForceSynchCallsArgs(new SalesForceSynchCall[0]));
                controller.PutSmsToSalesForce(this, new SalesForceSmsSynchArgs(new SalesForceSmsMessage[0]));
                controller.PutImToSalesForce(this, new SalesForceImSynchArgs(new SalesForceImMessage[0]));

                Assert.Equal(new[] { "call", "sms", "im" }, completed);
            }
        }

        [Fact]
        public void DisposeReturnsWhileAnAddressBookLoadIsPending()
        {
            foreach (var start in new Action<SalesForceControllerImpl>[] { c => c.GetAddressBookContactsAsync("Contact"), c => c.GetAddressBookNameListAsync() })
            {
                var controller = new SalesForceControllerImpl();
                var previous = SynchronizationContext.Current;
                // as on the form's thread: the load's completion waits for a message loop that does not run while Dispose waits
                SynchronizationContext.SetSynchronizationContext(new System.Windows.Forms.WindowsFormsSynchronizationContext());
                start(controller);
                SynchronizationContext.SetSynchronizationContext(previous);
                var dispose = new Thread(controller.Dispose) { IsBackground = true };
                dispose.Start();
                Assert.True(dispose.Join(20000));
            }
        }
    }
}
