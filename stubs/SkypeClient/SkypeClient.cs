// Stand-in for the Skype desktop client, the host program the Skype provider attaches to. It holds
// the network's users, the signed-in account's contacts, chats and calls in memory; the other side
// of the network (a user who writes, asks for authorization, answers a call or calls) is played by the
// caller through the Remote* members, or by another client of the process signed in as that user, which
// receives the messages written to it. Nothing goes over a network and no media is carried.
using System;
using System.Collections.Generic;
using System.Linq;

namespace SkypeClient
{
    public enum OnlineStatus { Offline, Online, Away, DoNotDisturb }

    public enum CallStatus { Routing, Ringing, InProgress, OnHold, Finished, Refused, Missed }

    public class User
    {
        public string Handle { get; set; }
        public string FullName { get; set; }
        public string City { get; set; }
        public DateTime Birthday { get; set; }
        public string Sex { get; set; }
        public OnlineStatus Status { get; set; }
        public string Password { get; set; }
    }

    public class Contact
    {
        public Contact(User user) { User = user; }
        public User User { get; private set; }
        public bool IsAuthorized { get; internal set; }
        public string AuthRequestText { get; internal set; }
    }

    public class ChatMessage
    {
        public string From { get; internal set; }
        public string Body { get; internal set; }
    }

    public class Chat
    {
        internal Chat(string partner) { Partner = partner; }
        public string Partner { get; private set; }
        public List<ChatMessage> Messages { get; } = new List<ChatMessage>();
    }

    public class Call
    {
        internal Call(string partner) { Partner = partner; }
        public string Partner { get; private set; }
        public CallStatus Status { get; internal set; }
        public bool IsIncoming { get; internal set; }
    }

    public class Client
    {
        // The users of the network, by handle: a directory shared by every client in the process.
        private static readonly Dictionary<string, User> Network = new Dictionary<string, User>(StringComparer.OrdinalIgnoreCase);
        // The clients signed in, by handle.
        private static readonly Dictionary<string, Client> SignedIn = new Dictionary<string, Client>(StringComparer.OrdinalIgnoreCase);

        private readonly Dictionary<string, Contact> _contacts = new Dictionary<string, Contact>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, Chat> _chats = new Dictionary<string, Chat>(StringComparer.OrdinalIgnoreCase);
        private readonly List<Call> _calls = new List<Call>();

        public event Action<Client> StatusChanged = delegate { };
        public event Action<Contact> ContactChanged = delegate { };
        public event Action<Contact> AuthorizationRequested = delegate { };
        public event Action<Chat, ChatMessage> MessageReceived = delegate { };
        public event Action<Call> CallStatusChanged = delegate { };

        public static User RegisterUser(string handle, string password, string fullName)
        {
            var user = new User { Handle = handle, Password = password, FullName = fullName };
            lock (Network) Network[handle] = user;
            return user;
        }

        public User CurrentUser { get; private set; }
        public bool Muted { get; private set; }
        public int MicrophoneVolume { get; set; }
        public int SpeakerVolume { get; set; }
        public bool AutoGain { get; set; }
        public string AudioOut { get; private set; }
        public string AudioIn { get; private set; }
        public string Proxy { get; private set; }

        public IEnumerable<Contact> Contacts { get { return _contacts.Values; } }
        public IEnumerable<Chat> Chats { get { return _chats.Values; } }
        public IEnumerable<Call> Calls { get { return _calls; } }

        public bool SignIn(string handle, string password)
        {
            User user;
            lock (Network) Network.TryGetValue(handle, out user);
            if (user == null || user.Password != password)
            {
                return false;
            }
            CurrentUser = user;
            lock (Network) SignedIn[handle] = this;
            user.Status = OnlineStatus.Online;
            StatusChanged(this);
            foreach (var contact in _contacts.Values)
            {
                ContactChanged(contact);
            }
            return true;
        }

        public void SignOut()
        {
            if (CurrentUser == null)
            {
                return;
            }
            CurrentUser.Status = OnlineStatus.Offline;
            lock (Network) SignedIn.Remove(CurrentUser.Handle);
            CurrentUser = null;
            StatusChanged(this);
        }

        public void SetStatus(OnlineStatus status)
        {
            if (CurrentUser != null)
            {
                CurrentUser.Status = status;
                StatusChanged(this);
            }
        }

        public IEnumerable<User> SearchUsers(string text)
        {
            lock (Network)
                return Network.Values.Where(u => u.Handle.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0
                    || (u.FullName ?? string.Empty).IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0).ToList();
        }

        /// <summary>Adds the user to the contacts with an authorization request; the user counts as authorized once it accepts.</summary>
        public Contact AddContact(string handle, string message)
        {
            User user;
            lock (Network) Network.TryGetValue(handle, out user);
            if (user == null)
            {
                return null;
            }
            Contact contact;
            if (!_contacts.TryGetValue(handle, out contact))
            {
                contact = new Contact(user);
                _contacts[handle] = contact;
            }
            if (contact.AuthRequestText != null)
            {
                contact.IsAuthorized = true;
                contact.AuthRequestText = null;
            }
            ContactChanged(contact);
            return contact;
        }

        public void RemoveContact(string handle)
        {
            Contact contact;
            if (_contacts.TryGetValue(handle, out contact))
            {
                _contacts.Remove(handle);
                contact.IsAuthorized = false;
                ContactChanged(contact);
            }
        }

        public Chat OpenChat(string handle)
        {
            Chat chat;
            if (!_chats.TryGetValue(handle, out chat))
            {
                chat = new Chat(handle);
                _chats[handle] = chat;
            }
            return chat;
        }

        public void CloseChat(string handle)
        {
            _chats.Remove(handle);
        }

        public bool SendMessage(Chat chat, string body)
        {
            if (CurrentUser == null)
            {
                return false;
            }
            chat.Messages.Add(new ChatMessage { From = CurrentUser.Handle, Body = body });
            Client partner;
            lock (Network) SignedIn.TryGetValue(chat.Partner, out partner);
            if (partner != null && partner != this)
            {
                partner.RemoteMessage(CurrentUser.Handle, body);
            }
            return true;
        }

        public Call PlaceCall(string handle)
        {
            var call = new Call(handle);
            _calls.Add(call);
            SetCallStatus(call, CurrentUser == null ? CallStatus.Refused : CallStatus.Routing);
            if (call.Status == CallStatus.Routing)
            {
                SetCallStatus(call, CallStatus.Ringing);
            }
            return call;
        }

        public void FinishCall(Call call)
        {
            SetCallStatus(call, CallStatus.Finished);
        }

        public void Mute(bool value)
        {
            Muted = value;
        }

        public void SetAudioDevices(string audioOut, string audioIn)
        {
            AudioOut = audioOut;
            AudioIn = audioIn;
        }

        public void SetProxy(bool enable, string host, int port, string user, string password)
        {
            Proxy = enable ? string.Format("{0}:{1}", host, port) : null;
        }

        private void SetCallStatus(Call call, CallStatus status)
        {
            call.Status = status;
            if (status == CallStatus.Finished || status == CallStatus.Refused || status == CallStatus.Missed)
            {
                _calls.Remove(call);
            }
            CallStatusChanged(call);
        }

        // The other side of the network.

        public void RemoteMessage(string from, string body)
        {
            var chat = OpenChat(from);
            var message = new ChatMessage { From = from, Body = body };
            chat.Messages.Add(message);
            MessageReceived(chat, message);
        }

        public void RemoteAuthorizationRequest(string from, string text)
        {
            User user;
            lock (Network) Network.TryGetValue(from, out user);
            var contact = new Contact(user) { AuthRequestText = text };
            _contacts[from] = contact;
            AuthorizationRequested(contact);
        }

        public void RemoteAnswer(Call call)
        {
            SetCallStatus(call, CallStatus.InProgress);
        }

        public Call RemoteCall(string from)
        {
            var call = new Call(from) { IsIncoming = true };
            _calls.Add(call);
            SetCallStatus(call, CallStatus.Ringing);
            return call;
        }

        /// <summary>The other side hangs up: an incoming call not yet answered is missed.</summary>
        public void RemoteHangUp(Call call)
        {
            SetCallStatus(call, call.IsIncoming && call.Status == CallStatus.Ringing ? CallStatus.Missed : CallStatus.Finished);
        }
    }
}
