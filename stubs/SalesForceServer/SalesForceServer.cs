/*
 * Stand-in for the SalesForce enterprise SOAP service, as far as SalesForceAPI calls it:
 * login, logout, query and queryMore (SOQL "SELECT fields FROM object [WHERE field = value AND
 * ...]"), create, update and getServerTimestamp, answered from its own store of users and
 * records. Plain HTTP on 127.0.0.1; the client reaches it through its setting SforceServiceUrl
 * ("http://127.0.0.1:<port>/services/Soap/c/36.0").
 * Run: SalesForceServer.exe <port> <user> <password followed by security token>
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;

namespace SalesForceServer
{
    public class SalesForceServer : IDisposable
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace Ent = "urn:enterprise.soap.sforce.com";
        private static readonly XNamespace Obj = "urn:sobject.enterprise.soap.sforce.com";
        private static readonly XNamespace Xsi = "http://www.w3.org/2001/XMLSchema-instance";

        private readonly HttpListener _listener = new HttpListener();
        private readonly Dictionary<string, string> _users = new Dictionary<string, string>();
        private readonly HashSet<string> _sessions = new HashSet<string>();
        private readonly Dictionary<string, List<Dictionary<string, string>>> _records = new Dictionary<string, List<Dictionary<string, string>>>(StringComparer.OrdinalIgnoreCase);
        private int _nextId;

        public SalesForceServer(int port)
        {
            Url = string.Format("http://127.0.0.1:{0}/services/Soap/c/36.0", port);
            _listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        /// <summary>The login address to give the client.</summary>
        public string Url { get; private set; }

        public void AddUser(string userName, string passwordAndToken)
        {
            lock (_records) _users[userName] = passwordAndToken;
        }

        /// <summary>Stores a record of the given object type and returns its new Id.</summary>
        public string Add(string type, IDictionary<string, string> fields)
        {
            lock (_records)
            {
                var record = new Dictionary<string, string>(fields, StringComparer.OrdinalIgnoreCase);
                record["Id"] = string.Format("{0}{1:D15}", type.Substring(0, 3), ++_nextId);
                if (!_records.ContainsKey(type)) _records[type] = new List<Dictionary<string, string>>();
                _records[type].Add(record);
                return record["Id"];
            }
        }

        /// <summary>Copies of the stored records of an object type.</summary>
        public List<Dictionary<string, string>> Records(string type)
        {
            lock (_records)
            {
                List<Dictionary<string, string>> list;
                return _records.TryGetValue(type, out list) ? list.Select(r => new Dictionary<string, string>(r, StringComparer.OrdinalIgnoreCase)).ToList() : new List<Dictionary<string, string>>();
            }
        }

        public void Dispose()
        {
            _listener.Close();
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try { context = _listener.GetContext(); }
                catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(_ => Answer(context));
            }
        }

        private void Answer(HttpListenerContext context)
        {
            XElement response;
            int status = 200;
            try
            {
                var request = XDocument.Load(context.Request.InputStream).Root;
                var call = request.Element(Soap + "Body").Elements().First();
                var session = (string)request.Descendants(Ent + "sessionId").FirstOrDefault();
                lock (_records) response = Handle(call, session);
            }
            catch (SoapFault fault)
            {
                status = 500;
                response = new XElement(Soap + "Fault", new XAttribute(XNamespace.Xmlns + "sf", Ent),
                    new XElement("faultcode", "sf:" + fault.Code), new XElement("faultstring", fault.Code + ": " + fault.Message));
            }

            var body = new XDocument(new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soapenv", Soap),
                new XAttribute(XNamespace.Xmlns + "xsi", Xsi), new XAttribute(XNamespace.Xmlns + "sf", Obj), new XElement(Soap + "Body", response)));
            var bytes = Encoding.UTF8.GetBytes(body.ToString(SaveOptions.DisableFormatting));
            context.Response.StatusCode = status;
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private XElement Handle(XElement call, string session)
        {
            var operation = call.Name.LocalName;
            if (operation == "login")
            {
                string password;
                if (!_users.TryGetValue((string)call.Element(Ent + "username") ?? string.Empty, out password) || password != (string)call.Element(Ent + "password"))
                {
                    throw new SoapFault("INVALID_LOGIN", "Invalid username, password, security token; or user locked out.");
                }

                var sessionId = Guid.NewGuid().ToString("N");
                _sessions.Add(sessionId);
                return Result(operation, new XElement(Ent + "result",
                    new XElement(Ent + "metadataServerUrl", Url.Replace("/Soap/c/", "/Soap/m/")), new XElement(Ent + "passwordExpired", "false"),
                    new XElement(Ent + "serverUrl", Url), new XElement(Ent + "sessionId", sessionId)));
            }

            if (session == null || !_sessions.Contains(session))
            {
                throw new SoapFault("INVALID_SESSION_ID", "Invalid Session ID found in SessionHeader.");
            }

            switch (operation)
            {
                case "logout":
                    _sessions.Remove(session);
                    return Result(operation);
                case "getServerTimestamp":
                    return Result(operation, new XElement(Ent + "result", new XElement(Ent + "timestamp", DateTime.UtcNow.ToString("o"))));
                case "query":
                    return Result(operation, Query((string)call.Element(Ent + "queryString")));
                case "queryMore":
                    throw new SoapFault("INVALID_QUERY_LOCATOR", "every query answers in one batch");
                case "create":
                case "update":
                    return Result(operation, call.Elements(Ent + "sObjects").Select(o => Save(o, operation == "create")).ToArray());
                default:
                    throw new SoapFault("INVALID_OPERATION", operation);
            }
        }

        private XElement Query(string soql)
        {
            var match = Regex.Match(soql, @"^\s*SELECT\s+(.+?)\s+FROM\s+(\w+)(?:\s+WHERE\s+(.+))?$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (!match.Success) throw new SoapFault("MALFORMED_QUERY", soql);
            var fields = match.Groups[1].Value.Split(',').Select(f => f.Trim()).ToList();
            var type = match.Groups[2].Value;
            var conditions = new List<KeyValuePair<string, string>>();
            if (match.Groups[3].Success)
            {
                foreach (var part in Regex.Split(match.Groups[3].Value, @"\s+AND\s+", RegexOptions.IgnoreCase))
                {
                    var condition = Regex.Match(part.Trim().Trim('(', ')'), @"^(\w+)\s*=\s*(?:'((?:[^'\\]|\\.)*)'|(\S+))$");
                    if (!condition.Success) throw new SoapFault("MALFORMED_QUERY", part);
                    var value = condition.Groups[2].Success ? Regex.Replace(condition.Groups[2].Value, @"\\(.)", "$1") : condition.Groups[3].Value;
                    conditions.Add(new KeyValuePair<string, string>(condition.Groups[1].Value, value));
                }
            }

            List<Dictionary<string, string>> all;
            var found = (_records.TryGetValue(type, out all) ? all : new List<Dictionary<string, string>>())
                .Where(r => conditions.All(c => { string v; return r.TryGetValue(c.Key, out v) && v == c.Value; })).ToList();
            return new XElement(Ent + "result", new XElement(Ent + "done", "true"), new XElement(Ent + "queryLocator", new XAttribute(Xsi + "nil", "true")),
                found.Select(r => new XElement(Ent + "records", new XAttribute(Xsi + "type", "sf:" + type),
                    fields.Where(f => r.ContainsKey(f) && r[f] != null).Select(f => new XElement(Obj + (r.Keys.First(k => k.Equals(f, StringComparison.OrdinalIgnoreCase))), r[f])))),
                new XElement(Ent + "size", found.Count));
        }

        private XElement Save(XElement sObject, bool create)
        {
            var type = ((string)sObject.Attribute(Xsi + "type") ?? string.Empty).Split(':').Last();
            var fields = sObject.Elements().Where(e => e.Attribute(Xsi + "nil") == null).ToDictionary(e => e.Name.LocalName, e => e.Value);
            string id;
            if (create)
            {
                id = Add(type, fields);
            }
            else
            {
                List<Dictionary<string, string>> all;
                fields.TryGetValue("Id", out id);
                var record = _records.TryGetValue(type, out all) ? all.FirstOrDefault(r => r["Id"] == id) : null;
                if (record == null)
                {
                    return new XElement(Ent + "result", new XElement(Ent + "errors", new XElement(Ent + "message", "entity is deleted or does not exist")),
                        new XElement(Ent + "success", "false"));
                }

                foreach (var field in fields) record[field.Key] = field.Value;
            }

            return new XElement(Ent + "result", new XElement(Ent + "id", id), new XElement(Ent + "success", "true"));
        }

        private static XElement Result(string operation, params object[] content)
        {
            return new XElement(Ent + (operation + "Response"), content);
        }

        private class SoapFault : Exception
        {
            public SoapFault(string code, string message) : base(message)
            {
                Code = code;
            }

            public string Code { get; private set; }
        }

        public static void Main(string[] args)
        {
            using (var server = new SalesForceServer(int.Parse(args[0])))
            {
                server.AddUser(args[1], args[2]);
                Console.WriteLine("SalesForce stand-in at {0}; Enter ends it", server.Url);
                Console.ReadLine();
            }
        }
    }
}
