/*
 * Stand-in for a Microsoft Exchange server, as far as MsExchangeDriver (ExchangeManager) calls it:
 * plain XML over HTTP on 127.0.0.1 at the address of the client's Exchange account URL.
 *   GET  account                  the signed-in user (<account email name/>)
 *   GET  addressbooks             the address books (<addressBooks><addressBook id name/>…)
 *   GET  addressbooks/{id}        the contacts of a book (<contacts><contact id><field name>value…)
 *   GET  folders                  the mail folder tree (<folders><folder id name>…)
 *   POST folders/{id}/items       stores a history item (<item type subject time><body/></item>)
 * Every request is signed in with Basic "[domain\]user:password" against the users it holds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace ExchangeServer
{
    public class ExchangeServer
    {
        private class User
        {
            public string Password;
            public string Email;
            public string Name;
        }

        private class Folder
        {
            public string Id;
            public string Name;
            public Folder Parent;
            public readonly List<XElement> Items = new List<XElement>();
        }

        private readonly Dictionary<string, User> _users = new Dictionary<string, User>(StringComparer.OrdinalIgnoreCase);
        private readonly List<XElement> _books = new List<XElement>();
        private readonly List<Folder> _folders = new List<Folder> { new Folder { Id = "inbox", Name = "Inbox" } };
        private readonly object _lock = new object();
        private HttpListener _listener;
        private string _prefix;

        public void AddUser(string user, string password, string email, string name)
        {
            lock (_lock) _users[user] = new User { Password = password, Email = email, Name = name };
        }

        public void AddAddressBook(string id, string name)
        {
            lock (_lock) _books.Add(new XElement("addressBook", new XAttribute("id", id), new XAttribute("name", name)));
        }

        public void AddContact(string bookId, string id, IDictionary<string, string> fields)
        {
            lock (_lock)
            {
                _books.First(b => (string)b.Attribute("id") == bookId).Add(new XElement("contact", new XAttribute("id", id),
                    fields.Select(f => new XElement("field", new XAttribute("name", f.Key), f.Value))));
            }
        }

        public void AddFolder(string id, string name, string parentId = null)
        {
            lock (_lock) _folders.Add(new Folder { Id = id, Name = name, Parent = _folders.FirstOrDefault(f => f.Id == parentId) });
        }

        /// <summary>The items stored in a folder.</summary>
        public IList<XElement> Items(string folderId)
        {
            lock (_lock) return _folders.First(f => f.Id == folderId).Items.ToList();
        }

        /// <summary>Serves at the given address, e.g. http://127.0.0.1:8085/ews/.</summary>
        public void Start(string url)
        {
            _prefix = new Uri(url).AbsolutePath.TrimEnd('/') + "/";
            _listener = new HttpListener();
            _listener.Prefixes.Add(url.TrimEnd('/') + "/");
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            _listener.Close();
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
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ => Handle(context));
            }
        }

        private void Handle(HttpListenerContext context)
        {
            HttpListenerResponse response = context.Response;
            try
            {
                User user = SignIn(context.Request.Headers["Authorization"]);
                if (user == null)
                {
                    response.StatusCode = 401;
                    response.AddHeader("WWW-Authenticate", "Basic realm=\"Exchange\"");
                    return;
                }

                string[] path = context.Request.Url.AbsolutePath.Substring(_prefix.Length).Trim('/').Split('/').Select(Uri.UnescapeDataString).ToArray();
                XElement result;
                lock (_lock)
                {
                    result = Answer(context.Request, path, user, response);
                }
                if (result != null)
                {
                    byte[] data = Encoding.UTF8.GetBytes(result.ToString(SaveOptions.DisableFormatting));
                    response.ContentType = "text/xml; charset=utf-8";
                    response.OutputStream.Write(data, 0, data.Length);
                }
            }
            catch (Exception)
            {
                response.StatusCode = 500;
            }
            finally
            {
                response.Close();
            }
        }

        private XElement Answer(HttpListenerRequest request, string[] path, User user, HttpListenerResponse response)
        {
            if (request.HttpMethod == "GET" && path.Length == 1 && path[0] == "account")
            {
                return new XElement("account", new XAttribute("email", user.Email), new XAttribute("name", user.Name));
            }
            if (request.HttpMethod == "GET" && path[0] == "addressbooks")
            {
                if (path.Length == 1)
                {
                    return new XElement("addressBooks", _books.Select(b => new XElement("addressBook", b.Attributes())));
                }
                XElement book = _books.FirstOrDefault(b => (string)b.Attribute("id") == path[1]);
                if (book != null)
                {
                    return new XElement("contacts", book.Elements("contact"));
                }
            }
            if (request.HttpMethod == "GET" && path.Length == 1 && path[0] == "folders")
            {
                return new XElement("folders", FolderTree(null));
            }
            if (request.HttpMethod == "POST" && path.Length == 3 && path[0] == "folders" && path[2] == "items")
            {
                Folder folder = _folders.FirstOrDefault(f => f.Id == path[1]);
                if (folder != null)
                {
                    XElement item;
                    using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                    {
                        item = XElement.Parse(reader.ReadToEnd());
                    }
                    item.SetAttributeValue("id", Guid.NewGuid().ToString("N"));
                    folder.Items.Add(item);
                    response.StatusCode = 201;
                    return new XElement("item", item.Attribute("id"));
                }
            }
            response.StatusCode = 404;
            return null;
        }

        private IEnumerable<XElement> FolderTree(Folder parent)
        {
            return _folders.Where(f => f.Parent == parent)
                .Select(f => new XElement("folder", new XAttribute("id", f.Id), new XAttribute("name", f.Name), FolderTree(f)));
        }

        private User SignIn(string authorization)
        {
            if (authorization == null || !authorization.StartsWith("Basic "))
            {
                return null;
            }
            string[] pair = Encoding.UTF8.GetString(Convert.FromBase64String(authorization.Substring(6))).Split(new[] { ':' }, 2);
            string name = pair[0].Substring(pair[0].IndexOf('\\') + 1);
            User user;
            return pair.Length == 2 && _users.TryGetValue(name, out user) && user.Password == pair[1] ? user : null;
        }
    }
}
