/*
 * Stand-in for a GroupWise SOAP server, as far as GWConnect2 calls it: loginRequest,
 * logoutRequest, getFolderListRequest, getAddressBookListRequest, getItemsRequest (a folder's
 * items or an address book's contacts), createItemRequest, modifyItemRequest and sendItemRequest
 * (delivered to the recipients' mailboxes and kept in the sender's sent items), answered from its
 * own users, folders, address books and items. Plain HTTP on 127.0.0.1; the client reaches it
 * through its setting gwconnect2_WebReference_GroupwiseService ("http://127.0.0.1:7191/soap").
 * Run: GroupWiseServer.exe <url> <user> <password>
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace GroupWiseServer
{
    public class GroupWiseServer : IDisposable
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace Methods = "http://schemas.novell.com/2005/01/GroupWise/methods";
        private static readonly XNamespace Types = "http://schemas.novell.com/2005/01/GroupWise/types";
        private static readonly XNamespace Xsi = "http://www.w3.org/2001/XMLSchema-instance";
        private static readonly string[] SystemFolders = { "Mailbox", "SentItems", "Calendar", "Contacts", "Trash" };

        private readonly HttpListener _listener = new HttpListener();
        private readonly Dictionary<string, string[]> _users = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, string> _sessions = new Dictionary<string, string>();
        private readonly Dictionary<string, string> _bookNames = new Dictionary<string, string>();
        private readonly Dictionary<string, string> _folderOwners = new Dictionary<string, string>();
        private readonly Dictionary<string, List<XElement>> _containers = new Dictionary<string, List<XElement>>();
        private int _nextId;

        /// <param name="url">The SOAP address the client is set to, e.g. http://127.0.0.1:7191/soap.</param>
        public GroupWiseServer(string url)
        {
            Uri uri = new Uri(url);
            _listener.Prefixes.Add(string.Format("http://{0}:{1}/", uri.Host, uri.Port));
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        /// <summary>Adds a user with the system folders of a mailbox.</summary>
        public void AddUser(string userName, string password, string displayName, string email)
        {
            lock (_containers)
            {
                _users[userName] = new[] { password, displayName, email };
                foreach (string folder in SystemFolders)
                {
                    string id = folder + "@" + userName;
                    _folderOwners[id] = userName;
                    _containers[id] = new List<XElement>();
                }
            }
        }

        /// <summary>Adds an address book and returns its id.</summary>
        public string AddAddressBook(string name)
        {
            lock (_containers)
            {
                string id = NewId();
                _bookNames[id] = name;
                _containers[id] = new List<XElement>();
                return id;
            }
        }

        public void AddContact(string bookId, string firstName, string lastName, string email, string phone)
        {
            lock (_containers)
                _containers[bookId].Add(new XElement(Types + "item", new XAttribute(Xsi + "type", "Contact"),
                    new XElement(Types + "id", NewId()), new XElement(Types + "name", firstName + " " + lastName),
                    new XElement(Types + "firstName", firstName), new XElement(Types + "lastName", lastName),
                    new XElement(Types + "email", email),
                    new XElement(Types + "phoneList", new XElement(Types + "phone", new XAttribute("type", 1), phone))));
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (HttpListenerException)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(delegate { Answer(context); });
            }
        }

        private void Answer(HttpListenerContext context)
        {
            XElement body;
            try
            {
                XDocument request = XDocument.Load(context.Request.InputStream);
                XElement call = request.Root.Element(Soap + "Body").Elements().First();
                XElement header = request.Root.Element(Soap + "Header");
                XElement session = header == null ? null : header.Descendants().FirstOrDefault(e => e.Name.LocalName == "session");
                lock (_containers)
                    body = Handle(call, session == null ? null : session.Value);
                context.Response.StatusCode = 200;
            }
            catch (Exception ex)
            {
                body = new XElement(Soap + "Fault", new XElement("faultcode", "soap:Server"), new XElement("faultstring", ex.Message));
                context.Response.StatusCode = 500;
            }
            byte[] data = Encoding.UTF8.GetBytes(new XDocument(new XElement(Soap + "Envelope",
                new XAttribute(XNamespace.Xmlns + "soap", Soap), new XAttribute(XNamespace.Xmlns + "xsi", Xsi),
                new XElement(Soap + "Body", body))).ToString(SaveOptions.DisableFormatting));
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.OutputStream.Write(data, 0, data.Length);
            context.Response.Close();
        }

        private XElement Handle(XElement call, string session)
        {
            string operation = call.Name.LocalName;
            if (!operation.EndsWith("Request"))
                throw new InvalidOperationException("Unknown operation " + operation);
            // The message's own members are answered in the namespace the client wrote them in.
            XElement first = call.Elements().FirstOrDefault();
            XNamespace ns = first != null ? first.Name.Namespace : Methods;
            XElement response = new XElement(Methods + (operation.Substring(0, operation.Length - "Request".Length) + "Response"));
            if (operation == "loginRequest")
                return Login(call, response, ns);
            string user;
            if (session == null || !_sessions.TryGetValue(session, out user))
                return WithStatus(response, ns, 53507, "Invalid session");
            switch (operation)
            {
                case "logoutRequest":
                    _sessions.Remove(session);
                    break;
                case "getFolderListRequest":
                    response.Add(new XElement(ns + "folders", _folderOwners.Where(f => f.Value.Equals(user, StringComparison.OrdinalIgnoreCase)).Select(f =>
                        new XElement(Types + "folder", new XAttribute(Xsi + "type", "SystemFolder"), new XElement(Types + "id", f.Key),
                            new XElement(Types + "name", f.Key.Split('@')[0]), new XElement(Types + "folderType", f.Key.Split('@')[0])))));
                    break;
                case "getAddressBookListRequest":
                    response.Add(new XElement(ns + "books", _bookNames.Select(b =>
                        new XElement(Types + "book", new XElement(Types + "id", b.Key), new XElement(Types + "name", b.Value)))));
                    break;
                case "getItemsRequest":
                    List<XElement> items;
                    if (!_containers.TryGetValue(Value(call, "container"), out items) || !CanRead(user, Value(call, "container")))
                        return WithStatus(response, ns, 53505, "Container not found");
                    response.Add(new XElement(ns + "items", items.Select(i => new XElement(i))));
                    break;
                case "createItemRequest":
                    XElement item = call.Elements().First(e => e.Name.LocalName == "item");
                    string container = Value(item, "container");
                    if (!_folderOwners.ContainsKey(container) || !CanRead(user, container))
                        return WithStatus(response, ns, 53505, "Container not found");
                    response.Add(new XElement(ns + "id", new XElement(ns + "string", Store(item, container))));
                    break;
                case "modifyItemRequest":
                    XElement stored = _containers.Values.SelectMany(c => c).FirstOrDefault(i => Value(i, "id") == Value(call, "id"));
                    if (stored == null || !CanRead(user, Value(stored, "container")))
                        return WithStatus(response, ns, 53505, "Item not found");
                    XElement update = call.Descendants().First(e => e.Name.LocalName == "update");
                    foreach (XElement field in update.Elements().Where(e => e.Name.LocalName != "id" && e.Name.LocalName != "container"))
                    {
                        stored.Elements().Where(e => e.Name.LocalName == field.Name.LocalName).Remove();
                        stored.Add(new XElement(field));
                    }
                    break;
                case "sendItemRequest":
                    XElement mail = call.Elements().First(e => e.Name.LocalName == "item");
                    string[] recipients = mail.Descendants().Where(e => e.Name.LocalName == "recipient").Select(r => Value(r, "email")).ToArray();
                    string[] mailboxes = recipients.Select(r => _users.Where(u => string.Equals(u.Value[2], r, StringComparison.OrdinalIgnoreCase)).Select(u => "Mailbox@" + u.Key).FirstOrDefault()).ToArray();
                    if (recipients.Length == 0 || mailboxes.Contains(null))
                        return WithStatus(response, ns, 53249, "Unknown recipient");
                    string id = Store(mail, "SentItems@" + user);
                    foreach (string mailbox in mailboxes)
                        Store(mail, mailbox);
                    response.Add(new XElement(ns + "id", new XElement(ns + "string", id)));
                    break;
                default:
                    throw new InvalidOperationException("Unknown operation " + operation);
            }
            return WithStatus(response, ns, 0, "Success");
        }

        private XElement Login(XElement call, XElement response, XNamespace ns)
        {
            string userName = Value(call, "username");
            string[] user;
            if (userName == null || !_users.TryGetValue(userName, out user) || user[0] != Value(call, "password"))
                return WithStatus(response, ns, 53505, "Invalid user name or password");
            string session = Guid.NewGuid().ToString("N");
            _sessions[session] = userName;
            response.Add(new XElement(ns + "session", session),
                new XElement(ns + "userinfo", new XElement(Types + "name", user[1]), new XElement(Types + "email", user[2])));
            return WithStatus(response, ns, 0, "Success");
        }

        private bool CanRead(string user, string container)
        {
            string owner;
            return _bookNames.ContainsKey(container) || (_folderOwners.TryGetValue(container, out owner) && owner.Equals(user, StringComparison.OrdinalIgnoreCase));
        }

        private string Store(XElement item, string container)
        {
            string id = NewId();
            XElement copy = new XElement(Types + "item", item.Attributes(), item.Elements().Where(e => e.Name.LocalName != "id" && e.Name.LocalName != "container"));
            copy.AddFirst(new XElement(Types + "id", id), new XElement(Types + "container", container));
            _containers[container].Add(copy);
            return id;
        }

        private static XElement WithStatus(XElement response, XNamespace ns, int code, string description)
        {
            response.Add(new XElement(ns + "status", new XElement(Types + "code", code), new XElement(Types + "description", description)));
            return response;
        }

        private static string Value(XElement element, string localName)
        {
            XElement found = element.Descendants().FirstOrDefault(e => e.Name.LocalName == localName);
            return found == null ? null : found.Value;
        }

        private string NewId()
        {
            return (++_nextId).ToString(System.Globalization.CultureInfo.InvariantCulture) + ".gw";
        }

        public void Dispose()
        {
            _listener.Close();
        }

        public static void Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.WriteLine("GroupWiseServer.exe <url> <user> <password>");
                return;
            }
            using (GroupWiseServer server = new GroupWiseServer(args[0]))
            {
                server.AddUser(args[1], args[2], args[1], args[1] + "@127.0.0.1");
                Console.WriteLine("Listening; press Enter to stop.");
                Console.ReadLine();
            }
        }
    }
}
