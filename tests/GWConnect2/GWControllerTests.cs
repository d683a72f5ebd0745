using System.Threading;
using ElleLia.Abstract;
using ElleLia.EventArguments;
using ElleLia.SocialMedia.DataTransferObjects;
using ElleLia.SocialMedia.EventArguments;
using GWConnect2;
using Xunit;

namespace Tests.GWConnect2
{
    public class GWControllerTests
    {
        // Every GroupWise job (log-in, address books and contacts, items) goes through the generated
        // binding, whose static constructor runs the assembly's integrity check; in a build without the
        // original signature it halts, so the log-in is refused before any request reaches the server.
        [Fact]
        public void Jobs_AreStoppedByTheIntegrityCheck()
        {
            var account = new GWAccountParameters(null, null, "anna", "secret", false, 0, null);
            using (var server = new GroupWiseServer.GroupWiseServer(account.ConnectionString))
            using (var controller = new GWController(account))
            {
                server.AddUser("anna", "secret", "Anna", "anna@example.org");
                server.AddContact(server.AddAddressBook("Frequent"), "Carl", "Doe", "carl@example.org", "123");
                EmailConnectEventArgs login = null;
                controller.ConnectChangedEvent += (s, e) => login = (EmailConnectEventArgs)e;

                controller.Login();

                Assert.False(login.Success);
                Assert.Contains("integrity check", login.LoginResult);

                var done = new ManualResetEventSlim();
                GetAddressBookNameListEventArgs books = null;
                controller.GetAddressBookNameListCompletedEvent += (s, e) => { books = e; done.Set(); };
                controller.GetAddressBookNameListAsync();
                Assert.True(done.Wait(10000));
                Assert.Empty(books.AddressBookList);
            }
        }

        // Posts handed on one after another, as the timeline's "send to GroupWise" does, each take their
        // turn; a post handed on while the one before is still being written is not refused.
        [Fact]
        public void TwitterPosts_HandedOnInARow_AreAllTaken()
        {
            using (var controller = new GWController(new GWAccountParameters(null, null, "anna", "secret", false, 0, null)))
            {
                for (var i = 0; i < 5; i++)
                    controller.PutTwitterMessageToGroupwise(this, new SynchTwitterGroupWiseArgs(new TwitterPostDTO { PostDisplayName = "carl", PostTime = System.DateTime.Now, Text = "Post " + i }));
            }
        }
    }
}
