using System.Collections.Generic;
using System.Linq;
using CommunicationProviders;
using DataStore.Operations;
using ElleLia.Abstract;
using ElleLia.Enums;
using ElleLia.Providers;
using GarviDex.Objects;
using GUI.ChatManagement;
using Tests.DataStore;
using Xunit;

namespace Tests.GUIG3
{
    // A Skype chat opened by the client's chat command over the Skype client stand-in.
    [Collection("DataStore")]
    public class ChatHistoryTests
    {
        public ChatHistoryTests(StoreFixture fixture)
        {
        }

        [Fact]
        public void MessagesOfASkypeChatEndInTheStoresHistory()
        {
            var profile = ClientProfile.Load();
            var account = new TorbeLioSkype { UserID = "carol.skype", Password = "pw", Enabled = true };
            profile.Skype.Add(account);
            profile.Save();
            SkypeClient.Client.RegisterUser("carol.skype", "pw", "Carol");
            SkypeClient.Client.RegisterUser("dave.skype", "pw", "Dave");
            var provider = ProviderFactory.Skype;
            provider.Init(false);
            var signedIn = provider.CreateAccount("carol.skype", "pw", string.Empty);
            var store = ContactListMethods.Instance;
            var contact = store.AddContact(new ContactImportInformation(new Dictionary<string, string> { { "FirstName", "Dave" } }, null),
                "dave.skype", BuddyType.SKYPE, "skype");
            var saved = new List<string>();
            BaseChat chat = null;
            NewChat opened = c => chat = c;
            // What SkypeGod hands on to MainWindow.OnHistoryCallback (WPF, which can't load here) for each message.
            HistoryEventDelegate save = (sender, message, time) =>
            {
                var from = (IAbstractChat)sender;
                saved.Add(message);
                store.HistoryMap.AddMessage(profile.Profile.FullName, BuddyType.SKYPE.ToString(), from.RemoteAddress, from.ContactId,
                    BuddyType.Chat.ToString(), message.StartsWith("[IN]") ? "Incoming" : "Outgoing", time, message.Substring(message.IndexOf(']') + 1), 0, 0);
            };
            provider.NewChat += opened;
            provider.OnHistory += save;
            try
            {
                new ChatCommandsFactory { SkypeProvider = provider }.GetSkypeOpenChatCommand("dave.skype", contact.Id).Execute();
                Assert.True(provider.ChatIsExist("dave.skype"));
                Assert.True(chat.SendMessage("ping"));
                ((SkypeClient.Client)provider.ClientClass).RemoteMessage("dave.skype", "pong");

                Assert.Equal(new[] { "[OT]ping", "[IN]pong" }, saved);
                var stored = store.HistoryMap.GetLastImHistoryForRemoteContact("dave.skype", BuddyType.SKYPE.ToString(), 2);
                Assert.Equal(new[] { "ping", "pong" }, stored.Select(h => h.Text));
                Assert.All(stored, h => Assert.Equal(contact.Id, h.Contact.Id));
            }
            finally
            {
                provider.NewChat -= opened;
                provider.OnHistory -= save;
                provider.CloseChat("dave.skype");
                provider.DeleteAccount(signedIn);
                profile.Skype.Remove(account);
                profile.Save();
            }
        }
    }
}
