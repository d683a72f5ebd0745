using System;
using System.Collections.Generic;
using System.Linq;
using CommunicationProviders;
using CommunicationProviders.Interfaces;
using CommunicationProviders.Providers.Skype;
using ContactListControls.Actions;
using DataStore.Operations;
using ElleLia.Abstract;
using ElleLia.Providers;
using DataStore.Presences;
using ElleLia.Enums;
using GarviDex.Objects;
using GUI.Accounts;
using GUI.Calls;
using GUI.ChatManagement;
using GUI.Enums;
using Tests.DataStore;
using Tests.GUIProfile;
using Xunit;

namespace Tests.GUISkype
{
    /// <summary>
    /// SkypeGod started and joined as MainWindow.InitSkypeProvider does, over the Skype client stand-in. The account
    /// gate ends in WPF here, so the account signs in behind it, as the online command does once the gate passes.
    /// The facade's handlers go on into the WPF main view model, chat window and visual log, which Mono can't load:
    /// the tests stop where they end there (EndsInWpf).
    /// </summary>
    [Collection("DataStore")]
    public class SkypeGodTests : IDisposable
    {
        private readonly ChatCommandsFactory _chatCommands = new ChatCommandsFactory();
        private readonly SkypeGod _god;
        private readonly SkypeClient.Client _client;
        private readonly List<string> _connected = new List<string>();

        public SkypeGodTests(StoreFixture fixture)
        {
            var profile = ClientProfile.Load();
            SkypeClient.Client.RegisterUser("sg.me", "pw", "Me");
            SkypeClient.Client.RegisterUser("sg.bob", "pw", "Bob Stone");
            if (!profile.Skype.Exists(a => a.UserID == "sg.me"))
                profile.Skype.Add(new TorbeLioSkype { UserID = "sg.me", Password = "pw", Enabled = true });
            profile.Save();
            GUI.DeviceController.AudioDeviceProxy.Init(profile.Profile);
            ProviderFactory.Skype.Shutdown();
            _god = new SkypeGod(_chatCommands, AccountStatusCommandFactory.Instance);
            _god.AccountConnected += _connected.Add;
            _god.Init();
            _client = (SkypeClient.Client)ProviderFactory.Skype.ClientClass;
            EndsInWpf(() => ProviderFactory.Skype.CreateAccount("sg.me", "pw", string.Empty));
        }

        /// <summary>The facade's handlers leave the shared provider, and its account signs out, for the other tests.</summary>
        public void Dispose()
        {
            LeaveProvider(ProviderFactory.Skype, _god);
            foreach (var account in ProviderFactory.Skype.GetListAccounts.ToArray())
                ProviderFactory.Skype.DeleteAccount(account);
            ProviderFactory.Skype.Shutdown();
        }

        /// <summary>Takes a facade's handlers off a shared provider's events.</summary>
        internal static void LeaveProvider(object provider, object god)
        {
            for (var type = provider.GetType(); type != typeof(object); type = type.BaseType)
                foreach (var field in type.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly))
                {
                    var handlers = field.GetValue(provider) as Delegate;
                    if (handlers == null)
                        continue;
                    foreach (var handler in handlers.GetInvocationList().Where(h => h.Target == god))
                        handlers = Delegate.Remove(handlers, handler);
                    field.SetValue(provider, handlers);
                }
        }

        internal static void EndsInWpf(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e) when (e.ToString().Contains("assembly 'Presentation"))
            {
            }
        }

        [Fact]
        public void SignIn_ReachesTheContactListAndTheFacadeStaysUsable()
        {
            Assert.Equal(new[] { "sg.me" }, _connected);
            Assert.True(_god.IsInited);
            Assert.True(_god.AccountIsConnected());
            Assert.Same(ProviderFactory.Skype, _chatCommands.SkypeProvider);
        }

        /// <summary>The volume the settings set through the client's audio devices reaches Skype once it is signed in.</summary>
        [Fact]
        public void SpeakerVolume_ReachesTheSkypeClient()
        {
            GUI.DeviceController.AudioDeviceProxy.Instance.VolumeSpeaker = 40;

            Assert.Equal(40, _client.SpeakerVolume);
        }

        [Fact]
        public void AddedBuddy_IsStoredAsASkypeContact()
        {
            EndsInWpf(() => _god.AddBuddy("sg.bob"));

            var contact = ContactListMethods.Instance.GetContactByBuddy("sg.bob", BuddyType.SKYPE, false);
            Assert.Equal("Bob Stone", contact.Display_Name);
        }

        [Fact]
        public void ChatFromTheContactList_KeepsBothWaysInTheHistory()
        {
            var store = ContactListMethods.Instance;
            var contact = store.AddContact(new ContactImportInformation(new Dictionary<string, string> { { "FirstName", "Bob" } }, null),
                "sg.bob", BuddyType.SKYPE, "skype");
            // What MainWindow.OnHistoryCallback (WPF) writes for each message.
            _god.OnHistoryCallBack += (sender, message, time) =>
            {
                var chat = (IAbstractChat)sender;
                store.HistoryMap.AddMessage("sg.me", BuddyType.SKYPE.ToString(), chat.RemoteAddress, chat.ContactId, BuddyType.Chat.ToString(),
                    message.StartsWith("[IN]") ? "Incoming" : "Outgoing", time, message.Substring(message.IndexOf(']') + 1), 0, 0);
                if (message == "[IN]hello")
                    ((BaseChat)sender).SendMessage("hi");
            };

            _chatCommands.CreateNewChatCommand(new EventRequestOpenChatArgs(contact.Id, "Bob", "sg.bob", new AccountId(), BuddyType.SKYPE, false));
            _client.RemoteMessage("sg.bob", "hello");

            var stored = store.HistoryMap.GetLastImHistoryForRemoteContact("sg.bob", BuddyType.SKYPE.ToString(), 2);
            Assert.Equal(new[] { "hello", "hi" }, stored.Select(h => h.Text));
            Assert.All(stored, h => Assert.Equal(contact.Id, h.Contact.Id));
        }

        [Fact]
        public void AuthorizationRequest_IsHandedToTheWindow()
        {
            SkypeBuddy asking = null;
            _god.AutharizationRequest += (s, e) => asking = e.Buddy;

            _client.RemoteAuthorizationRequest("sg.bob", "add me");

            Assert.Equal("add me", asking.RequestMessage);
        }

        [Fact]
        public void CallCommand_DialsTheBuddy()
        {
            CallsCommandFactory.Instance.Init(null, _god);

            EndsInWpf(() => CallsCommandFactory.Instance.SkypeCallCommandFactory.Call.Execute("Bob", "sg.bob", -1, VoIPType.Skype));

            var call = ProviderFactory.Skype.CallList.Values.Single();
            Assert.Equal(EnuCallTypes.Outgoing, call.CallType);
            Assert.Equal(EnuCallStates.Dialing, call.State);
            Assert.Equal("sg.bob", call.RemoteParty.RemoteAddress);
        }

        [Fact]
        public void IncomingCall_IsAnnouncedAndMissedWhenTheCallerGivesUp()
        {
            IAbstractCall incoming = null, missed = null;
            _god.IncommingCall += (s, c) => incoming = c;
            _god.MissedCall += (s, c) => missed = c;

            EndsInWpf(() => _client.RemoteCall("sg.bob"));
            Assert.Equal(EnuCallTypes.Incoming, incoming.CallType);
            Assert.Equal(EnuCallStates.Incoming, incoming.State);

            EndsInWpf(() => _client.RemoteHangUp((SkypeClient.Call)incoming.CallClass));
            Assert.Same(incoming, missed);
        }
    }
}
