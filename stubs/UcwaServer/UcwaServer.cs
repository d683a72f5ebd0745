/*
 * Stand-in for a Lync / Skype for Business front end, as far as LyncWrapper calls it: the
 * autodiscover root and user resources, the web ticket service (WS-MetadataExchange document and
 * the WS-Trust issue call), and the UCWA application with its event channel, presence, contacts,
 * presence subscriptions and instant messaging between signed-in users. Plain HTTP on 127.0.0.1;
 * the wrapper reaches it through its Domain setting ("http://127.0.0.1:<port>").
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace UcwaServer
{
    public class UcwaServer
    {
        private const string RootPath = "/Autodiscover/AutodiscoverService.svc/root";
        private const string TicketPath = "/WebTicket/WebTicketService.svc";
        private const string AppsPath = "/ucwa/v1/applications";
        private static readonly TimeSpan PollTimeout = TimeSpan.FromSeconds(20);

        private readonly object _lock = new object();
        private readonly Dictionary<string, User> _users = new Dictionary<string, User>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, User> _tickets = new Dictionary<string, User>();
        private readonly Dictionary<string, App> _apps = new Dictionary<string, App>();
        private readonly Dictionary<string, Conv> _convs = new Dictionary<string, Conv>();
        private HttpListener _listener;

        /// <summary>Adds a user who can sign in; id is the sign-in address without "sip:".</summary>
        public void AddUser(string id, string password, string name)
        {
            lock (_lock) _users[id] = new User { Id = id, Password = password, Name = name };
        }

        /// <summary>Puts contactId on owner's contact list.</summary>
        public void AddContact(string owner, string contactId)
        {
            lock (_lock) _users[owner].Contacts.Add(contactId);
        }

        public void Start(int port)
        {
            _listener = new HttpListener();
            _listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            _listener.Start();
            new Thread(() =>
            {
                while (_listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = _listener.GetContext(); }
                    catch (Exception) { break; }
                    new Thread(() => Handle(context)) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            lock (_lock) { _listener.Stop(); Monitor.PulseAll(_lock); }
            _listener.Close();
        }

        private void Handle(HttpListenerContext context)
        {
            var req = context.Request;
            string body = new StreamReader(req.InputStream, Encoding.UTF8).ReadToEnd();
            string path = Regex.Replace(req.Url.AbsolutePath, "/+", "/").TrimEnd('/');
            string host = "http://" + req.Url.Authority;
            int status = 200;
            string contentType = "application/json";
            object result = null;
            try
            {
                lock (_lock)
                {
                    if (path == TicketPath + "/Mex")
                    {
                        contentType = "application/soap+xml; charset=utf-8";
                        result = MexResponse(host, Regex.Match(body, "MessageID>(.*?)<").Groups[1].Value);
                    }
                    else if (path == TicketPath + "/Auth")
                    {
                        contentType = "text/xml; charset=utf-8";
                        result = IssueTicket(body);
                        if (result == null) status = 500;
                    }
                    else if (path == RootPath && req.HttpMethod == "GET")
                    {
                        result = new { Root = new { Links = new[] { new { token = "User", href = host + RootPath + "/user" } } } };
                    }
                    else
                    {
                        User user = TicketUser(req.Headers["X-MS-WebTicket"]);
                        if (user == null) status = 401;
                        else if (path == RootPath + "/user")
                            result = new { User = new { Links = new[] { new { token = "Ucwa", href = host + AppsPath } } } };
                        else if (path == AppsPath && req.HttpMethod == "POST")
                        {
                            result = CreateApp(user);
                            status = 201;
                        }
                        else
                            status = Ucwa(user, req.HttpMethod, path, req.QueryString["ack"], body, out result);
                    }
                }
            }
            catch (Exception ex)
            {
                status = 500;
                result = ex.Message;
            }

            try
            {
                context.Response.StatusCode = status;
                if (result != null)
                {
                    context.Response.ContentType = contentType;
                    byte[] bytes = Encoding.UTF8.GetBytes(result as string ?? JToken.FromObject(result).ToString());
                    // Sent with its length, not chunked: Mono's client at times fails to parse the chunks.
                    context.Response.ContentLength64 = bytes.Length;
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                }
                context.Response.Close();
            }
            catch (Exception) { }
        }

        #region Web ticket

        private static string MexResponse(string host, string messageId)
        {
            return "<s:Envelope xmlns:s=\"http://www.w3.org/2003/05/soap-envelope\" xmlns:a=\"http://www.w3.org/2005/08/addressing\"><s:Header>"
                + "<a:Action s:mustUnderstand=\"1\">http://schemas.xmlsoap.org/ws/2004/09/transfer/GetResponse</a:Action>"
                + "<a:RelatesTo>" + messageId + "</a:RelatesTo></s:Header><s:Body>"
                + "<wsx:Metadata xmlns:wsx=\"http://schemas.xmlsoap.org/ws/2004/09/mex\"><wsx:MetadataSection Dialect=\"http://schemas.xmlsoap.org/wsdl/\" Identifier=\"urn:webticket\">"
                + "<wsdl:definitions targetNamespace=\"urn:webticket\" xmlns:wsdl=\"http://schemas.xmlsoap.org/wsdl/\" xmlns:soap=\"http://schemas.xmlsoap.org/wsdl/soap/\" xmlns:tns=\"urn:webticket\">"
                + "<wsdl:portType name=\"WebTicketService\"/>"
                + "<wsdl:binding name=\"WebTicketServiceAuth\" type=\"tns:WebTicketService\"><soap:binding transport=\"http://schemas.xmlsoap.org/soap/http\"/></wsdl:binding>"
                + "<wsdl:service name=\"WebTicketService\"><wsdl:port name=\"WebTicketServiceAuth\" binding=\"tns:WebTicketServiceAuth\">"
                + "<soap:address location=\"" + host + TicketPath + "/Auth\"/></wsdl:port></wsdl:service></wsdl:definitions>"
                + "</wsx:MetadataSection></wsx:Metadata></s:Body></s:Envelope>";
        }

        /// <summary>Checks the UsernameToken (base64 user and password) and issues a ticket for that user.</summary>
        private string IssueTicket(string body)
        {
            string id = FromBase64(Regex.Match(body, "<Username>(.*?)</Username>").Groups[1].Value);
            string password = FromBase64(Regex.Match(body, "<Password[^>]*>(.*?)</Password>").Groups[1].Value);
            User user;
            if (!_users.TryGetValue(id, out user) || user.Password != password)
                return null;

            string ticket = Guid.NewGuid().ToString("N");
            _tickets[ticket] = user;
            return "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body><RequestSecurityTokenResponse>"
                + "<RequestedSecurityToken>" + ticket + "</RequestedSecurityToken></RequestSecurityTokenResponse></s:Body></s:Envelope>";
        }

        /// <summary>The header is "opaque=" followed by the base64 of the issued token.</summary>
        private User TicketUser(string header)
        {
            User user = null;
            if (header != null && header.StartsWith("opaque="))
                _tickets.TryGetValue(FromBase64(header.Substring(7)), out user);
            return user;
        }

        private static string FromBase64(string text)
        {
            try { return Encoding.UTF8.GetString(Convert.FromBase64String(text)); }
            catch (FormatException) { return string.Empty; }
        }

        #endregion

        #region UCWA application

        private object CreateApp(User user)
        {
            if (user.App != null)
                DeleteApp(user.App);
            var app = new App { Id = NextId(), User = user };
            _apps[app.Id] = app;
            user.App = app;
            return AppResource(app);
        }

        private object AppResource(App app)
        {
            string a = app.Href;
            return new
            {
                rel = "application",
                culture = "en-US",
                _links = new { self = Link(a), events = Link(a + "/events?ack=" + app.Events.Count) },
                _embedded = new
                {
                    me = new
                    {
                        uri = "sip:" + app.User.Id,
                        name = app.User.Name,
                        _links = app.Available
                            ? (object)new { self = Link(a + "/me"), presence = Link(a + "/me/presence"), reportMyActivity = Link(a + "/me/reportMyActivity") }
                            : new { self = Link(a + "/me"), makeMeAvailable = Link(a + "/me/makeMeAvailable") }
                    },
                    people = new { _links = new { self = Link(a + "/people"), myContacts = Link(a + "/people/myContacts"), presenceSubscriptions = Link(a + "/people/presenceSubscriptions") } },
                    communication = new { _links = new { self = Link(a + "/communication"), startMessaging = Link(a + "/communication/messagingInvitations") } }
                }
            };
        }

        /// <summary>Serves one request under /ucwa/v1/applications/{id}; returns the HTTP status.</summary>
        private int Ucwa(User user, string method, string path, string ack, string body, out object result)
        {
            result = null;
            string[] parts = path.Substring(AppsPath.Length).Trim('/').Split('/');
            App app;
            if (!_apps.TryGetValue(parts[0], out app) || app.User != user)
                return 404;
            string rest = string.Join("/", parts.Skip(1)) + ":" + method;

            switch (rest)
            {
                case ":GET":
                    result = AppResource(app);
                    return 200;
                case ":DELETE":
                    DeleteApp(app);
                    return 204;
                case "events:GET":
                    return Events(app, int.Parse(ack ?? "0"), out result);
                case "me/makeMeAvailable:POST":
                    app.Available = true;
                    SetAvailability(user, (string)JObject.Parse(body)["state"]);
                    return 204;
                case "me/reportMyActivity:POST":
                    return app.Available ? 204 : 409;
                case "me/presence:GET":
                    result = new { availability = user.Availability };
                    return 200;
                case "me/presence:POST":
                    SetAvailability(user, (string)JObject.Parse(body)["availability"]);
                    return 204;
                case "people/myContacts:GET":
                    result = new { _embedded = new { contact = user.Contacts.Where(_users.ContainsKey).Select(c => ContactResource(app, _users[c])).ToArray() } };
                    return 200;
                case "people/presenceSubscriptions:POST":
                    foreach (var uri in JObject.Parse(body)["resourceURIs"])
                        app.Subscriptions.Add(StripSip((string)uri));
                    return 201;
                case "communication/messagingInvitations:POST":
                    StartMessaging(app, JObject.Parse(body));
                    return 201;
            }

            User other;
            if (parts.Length >= 3 && parts[1] == "people" && _users.TryGetValue(parts[2], out other) && method == "GET")
            {
                result = parts.Length == 3 ? ContactResource(app, other) : (object)new { availability = other.Availability };
                return 200;
            }

            Conv conv;
            if (parts.Length >= 5 && parts[1] == "communication" && _convs.TryGetValue(parts[3], out conv) && conv.App == app && method == "POST")
                return Conversation(conv, parts[2] + "/" + parts.Last(), body);

            return 404;
        }

        private int Events(App app, int ack, out object result)
        {
            DateTime until = DateTime.UtcNow + PollTimeout;
            while (app.Events.Count <= ack && _apps.ContainsKey(app.Id) && _listener.IsListening && DateTime.UtcNow < until)
                Monitor.Wait(_lock, until - DateTime.UtcNow);

            result = null;
            if (!_apps.ContainsKey(app.Id))
                return 404;
            result = new
            {
                _links = new { self = Link(app.Href + "/events?ack=" + ack), next = Link(app.Href + "/events?ack=" + app.Events.Count) },
                sender = app.Events.Skip(ack).ToArray()
            };
            return 200;
        }

        private void DeleteApp(App app)
        {
            _apps.Remove(app.Id);
            app.User.App = null;
            Monitor.PulseAll(_lock);
            SetAvailability(app.User, "Offline");
            foreach (var conv in _convs.Values.Where(c => c.App == app && c.Peer != null && c.Peer.State == "Connected").ToList())
                StopMessaging(conv.Peer);
        }

        private void Post(App app, string rel, string href, params object[] events)
        {
            app.Events.Add(new { rel, href, events });
            Monitor.PulseAll(_lock);
        }

        #endregion

        #region Presence

        /// <summary>Stores the new availability and tells the user's own application and every subscriber.</summary>
        private void SetAvailability(User user, string availability)
        {
            user.Availability = availability;
            if (user.App != null)
                Post(user.App, "me", user.App.Href + "/me", new { type = "updated", link = new { rel = "presence", href = user.App.Href + "/me/presence" } });
            foreach (var app in _apps.Values.Where(a => a.Subscriptions.Contains(user.Id)))
            {
                string contact = app.Href + "/people/" + user.Id;
                Post(app, "people", app.Href + "/people", new { type = "updated", link = new { rel = "contactPresence", href = contact + "/presence" }, @in = new { rel = "contact", href = contact } });
            }
        }

        private static object ContactResource(App app, User contact)
        {
            string href = app.Href + "/people/" + contact.Id;
            return new { rel = "contact", uri = "sip:" + contact.Id, name = contact.Name, type = "User", _links = new { self = Link(href), contactPresence = Link(href + "/presence") } };
        }

        #endregion

        #region Messaging

        /// <summary>
        /// Opens a conversation on each side. The caller gets an outgoing invitation; the invitee, if
        /// signed in, an incoming one carrying the first message; otherwise the invitation fails.
        /// </summary>
        private void StartMessaging(App app, JObject body)
        {
            User target;
            _users.TryGetValue(StripSip((string)body["to"]), out target);
            var conv = new Conv { Id = NextId(), App = app, State = "Connecting", Remote = target != null ? target.Id : StripSip((string)body["to"]) };
            _convs[conv.Id] = conv;
            object outgoing = Invitation(conv, "Outgoing", null);
            Post(app, "communication", app.Href + "/communication", new { type = "started", link = InvitationLink(conv), _embedded = new { messagingInvitation = outgoing } });

            if (target == null || target.App == null || !target.App.Available)
            {
                conv.State = "Failed";
                Post(app, "communication", app.Href + "/communication", new { type = "completed", link = InvitationLink(conv), reason = new { message = conv.Remote + " is not available" }, _embedded = new { messagingInvitation = Invitation(conv, "Outgoing", null) } });
                return;
            }

            var peer = new Conv { Id = NextId(), App = target.App, State = "Connecting", Remote = app.User.Id, Peer = conv };
            conv.Peer = peer;
            _convs[peer.Id] = peer;
            string text = (string)body.SelectToken("initialMessage.href.href");
            if (text != null)
                text = FromBase64(text.Substring(text.IndexOf(',') + 1));
            Post(peer.App, "communication", peer.App.Href + "/communication", new { type = "started", link = InvitationLink(peer), _embedded = new { messagingInvitation = Invitation(peer, "Incoming", text) } });
        }

        private int Conversation(Conv conv, string action, string body)
        {
            switch (action)
            {
                case "messagingInvitations/accept":
                    if (conv.State != "Connecting")
                        return 409;
                    conv.State = conv.Peer.State = "Connected";
                    PostMessaging(conv);
                    PostMessaging(conv.Peer);
                    return 204;
                case "messagingInvitations/decline":
                    if (conv.State != "Connecting")
                        return 409;
                    conv.State = conv.Peer.State = "Declined";
                    var caller = conv.Peer;
                    Post(caller.App, "communication", caller.App.Href + "/communication", new { type = "completed", link = InvitationLink(caller), reason = new { message = conv.App.User.Id + " declined the conversation" }, _embedded = new { messagingInvitation = Invitation(caller, "Outgoing", null) } });
                    return 204;
                case "conversations/sendMessage":
                    if (conv.State != "Connected")
                        return 409;
                    var peer = conv.Peer;
                    peer.Messages++;
                    Post(peer.App, "conversation", peer.Href, new
                    {
                        type = "completed",
                        status = "Success",
                        link = new { rel = "message", href = peer.Href + "/messaging/messages/" + peer.Messages },
                        _embedded = new { message = new { direction = "Incoming", _links = new { plainMessage = Link("data:text/plain;charset=utf-8," + Uri.EscapeDataString(body)) } } }
                    });
                    return 201;
                case "conversations/stopMessaging":
                    StopMessaging(conv);
                    return 204;
            }
            return 404;
        }

        private void StopMessaging(Conv conv)
        {
            conv.State = "Disconnected";
            PostMessaging(conv);
            if (conv.Peer != null && conv.Peer.State == "Connected")
                StopMessaging(conv.Peer);
        }

        private void PostMessaging(Conv conv)
        {
            string m = conv.Href + "/messaging";
            object links = conv.State == "Connected"
                ? (object)new { self = Link(m), conversation = Link(conv.Href), sendMessage = Link(m + "/sendMessage"), stopMessaging = Link(m + "/stopMessaging") }
                : new { self = Link(m), conversation = Link(conv.Href) };
            Post(conv.App, "conversation", conv.Href, new { type = "updated", link = new { rel = "messaging", href = m }, _embedded = new { messaging = new { rel = "messaging", state = conv.State, _links = links } } });
        }

        private static object InvitationLink(Conv conv)
        {
            return new { rel = "messagingInvitation", href = conv.InvitationHref };
        }

        private object Invitation(Conv conv, string direction, string text)
        {
            User from = direction == "Incoming" ? conv.Peer.App.User : conv.App.User;
            string to = direction == "Incoming" ? conv.App.User.Id : conv.Remote;
            string inv = conv.InvitationHref;
            return new
            {
                rel = "messagingInvitation",
                direction,
                state = conv.State,
                _links = new
                {
                    self = Link(inv),
                    to = Link(conv.App.Href + "/people/" + to),
                    conversation = Link(conv.Href),
                    accept = direction == "Incoming" ? Link(inv + "/accept") : null,
                    decline = direction == "Incoming" ? Link(inv + "/decline") : null,
                    message = text != null ? Link("data:text/plain;charset=utf-8," + Uri.EscapeDataString(text)) : null
                },
                _embedded = new { from = new { rel = "participant", uri = "sip:" + from.Id, name = from.Name } }
            };
        }

        #endregion

        private string NextId()
        {
            return Guid.NewGuid().ToString("N");
        }

        private static string StripSip(string uri)
        {
            return uri != null && uri.StartsWith("sip:") ? uri.Substring(4) : uri;
        }

        private static object Link(string href)
        {
            return new { href };
        }

        private class User
        {
            public string Id, Password, Name;
            public string Availability = "Offline";
            public List<string> Contacts = new List<string>();
            public App App;
        }

        private class App
        {
            public string Id;
            public User User;
            public bool Available;
            public List<object> Events = new List<object>();
            public HashSet<string> Subscriptions = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            public string Href { get { return AppsPath + "/" + Id; } }
        }

        private class Conv
        {
            public string Id, State, Remote;
            public App App;
            public Conv Peer;
            public int Messages;
            public string Href { get { return App.Href + "/communication/conversations/" + Id; } }
            public string InvitationHref { get { return App.Href + "/communication/messagingInvitations/" + Id; } }
        }
    }
}
