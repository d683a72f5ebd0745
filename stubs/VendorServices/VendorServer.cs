// Stand-in for the vendor's account and SMS SOAP services (GWTalkRegistration.asmx and SKySMSService.asmx)
// that GUI's WebHelper clients call, and for its statistics/token REST service (JSON under .../v1/) that
// GUI's StatisticServiceManager calls. It signs in the users its data file holds, registers new ones,
// hands the community members to a signed-in user encrypted with the key the client sends, records every SMS,
// gives a signed-in user a token, and answers the signals and active-account counts sent with a token it gave.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;
using ElleLia.Security;
using Newtonsoft.Json.Linq;

namespace VendorServices
{
    public class VendorServer : IDisposable
    {
        private static readonly XNamespace RSoap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace RService = "http://tempuri.org/";

        private readonly HttpListener _listener = new HttpListener();
        private readonly XDocument _data;
        private readonly string _dataFile;
        private readonly object _lock = new object();
        private readonly Dictionary<string, string> _tokens = new Dictionary<string, string>();

        /// <param name="prefix">Address to listen on, e.g. http://127.0.0.1:8741/ (the client's service settings point here).</param>
        /// <param name="dataFile">XML file with User and Customer elements; registrations and sent SMS are written back to it.</param>
        public VendorServer(string prefix, string dataFile)
        {
            _dataFile = dataFile;
            _data = File.Exists(dataFile) ? XDocument.Load(dataFile) : new XDocument(new XElement("Vendor"));
            _listener.Prefixes.Add(prefix);
        }

        public IEnumerable<XElement> SentSms
        {
            get { lock (_lock) return _data.Root.Elements("Sms").ToList(); }
        }

        public void Start()
        {
            _listener.Start();
            _listener.BeginGetContext(OnRequest, null);
        }

        public void Dispose()
        {
            _listener.Close();
        }

        private void OnRequest(IAsyncResult result)
        {
            HttpListenerContext context;
            try
            {
                context = _listener.EndGetContext(result);
                _listener.BeginGetContext(OnRequest, null);
            }
            catch (Exception)
            {
                return;
            }

            using (var response = context.Response)
            {
                try
                {
                    if (context.Request.Url.AbsolutePath.Contains("/v1/"))
                    {
                        AnswerStatistic(context.Request, response);
                        return;
                    }
                    var request = XDocument.Load(context.Request.InputStream).Root.Element(RSoap + "Body").Elements().First();
                    var args = request.Elements().ToDictionary(e => e.Name.LocalName, e => e.Value);
                    XElement answer;
                    lock (_lock)
                    {
                        answer = Answer(request.Name.LocalName, args);
                    }
                    var envelope = new XElement(RSoap + "Envelope", new XElement(RSoap + "Body",
                        new XElement(RService + (request.Name.LocalName + "Response"), answer)));
                    Write(response, 200, envelope);
                }
                catch (Exception ex)
                {
                    Write(response, 500, new XElement(RSoap + "Envelope", new XElement(RSoap + "Body",
                        new XElement(RSoap + "Fault", new XElement("faultcode", "soap:Server"), new XElement("faultstring", ex.Message)))));
                }
            }
        }

        /// <summary>The statistics service: GetToken signs in (Email, Password); a signal or the account counts carry the token.</summary>
        private void AnswerStatistic(HttpListenerRequest request, HttpListenerResponse response)
        {
            var body = JObject.Parse(new StreamReader(request.InputStream).ReadToEnd());
            var method = request.Url.AbsolutePath.Substring(request.Url.AbsolutePath.IndexOf("/v1/", StringComparison.Ordinal) + 4);
            string token = (string)body["Token"] ?? string.Empty, status;
            lock (_lock)
            {
                switch (method)
                {
                    case "Token/GetToken":
                        token = SignIn((string)body["Email"], (string)body["Password"]) != null ? Guid.NewGuid().ToString("N") : string.Empty;
                        status = token.Length > 0 ? "Ok" : "Error";
                        if (token.Length > 0) _tokens[token] = (string)body["Email"];
                        break;
                    case "Token/PostTokenSignal":
                        status = _tokens.ContainsKey(token) ? "Alive" : "Notfound";
                        break;
                    case "Accounts/GetCountActiveAccountsByProtocol":
                        status = _tokens.ContainsKey(token) ? "Ok" : "Notfound";
                        break;
                    default:
                        response.StatusCode = 404;
                        return;
                }
            }
            var bytes = Encoding.UTF8.GetBytes(new JObject { ["Token"] = status == "Notfound" ? string.Empty : token, ["Status"] = status }.ToString());
            response.ContentType = "application/json; charset=utf-8";
            response.OutputStream.Write(bytes, 0, bytes.Length);
        }

        private static void Write(HttpListenerResponse response, int status, XElement envelope)
        {
            var bytes = Encoding.UTF8.GetBytes(new XDeclaration("1.0", "utf-8", null) + envelope.ToString(SaveOptions.DisableFormatting));
            response.StatusCode = status;
            response.ContentType = "text/xml; charset=utf-8";
            response.OutputStream.Write(bytes, 0, bytes.Length);
        }

        private XElement Answer(string method, Dictionary<string, string> args)
        {
            switch (method)
            {
                case "EmailExist":
                    return Result(method, FindUser(args["email"]) != null);
                case "LoginExistCrypt":
                    return Result(method, SignIn(Decrypt(args["login"], args["cryptPassword"]), Decrypt(args["password"], args["cryptPassword"])) != null);
                case "GWT_RegistrationNew":
                    return Result(method, Register(args));
                case "GWT_Contacts2":
                    return Result(method, Community(args));
                case "GWT_SendSMS":
                    return SendSms(args);
                default:
                    throw new NotSupportedException("Unknown method " + method);
            }
        }

        private static XElement Result(string method, object value)
        {
            return new XElement(RService + (method + "Result"), value is bool ? value.ToString().ToLowerInvariant() : value);
        }

        private static string Decrypt(string value, string key)
        {
            return CryptWorks.RijndaelDecrypt(value, key);
        }

        private XElement FindUser(string email)
        {
            return _data.Root.Elements("User").FirstOrDefault(u => string.Equals((string)u.Attribute("Email"), email, StringComparison.OrdinalIgnoreCase));
        }

        private XElement SignIn(string email, string password)
        {
            var user = FindUser(email);
            return user != null && (string)user.Attribute("Password") == password ? user : null;
        }

        /// <summary>Registers the e-mail if it is new and answers the account the client fills its profile from.</summary>
        private XElement Register(Dictionary<string, string> args)
        {
            var user = FindUser(args["email"]);
            if (user == null)
            {
                var name = args["email"].Split('@')[0];
                user = new XElement("User", new XAttribute("Email", args["email"]), new XAttribute("Password", string.Empty),
                    new XAttribute("FullName", args["fullName"]), new XAttribute("XmppUser", name), new XAttribute("SipUser", name));
                _data.Root.Add(user);
                _data.Save(_dataFile);
            }

            return new XElement("Customer",
                new XElement("Name", (string)user.Attribute("Email")),
                new XElement("FullName", (string)user.Attribute("FullName")),
                new XElement("Jabber", (string)user.Attribute("XmppUser")),
                new XElement("JabberDomain", (string)user.Attribute("XmppDomain") ?? "127.0.0.1"),
                new XElement("JabberPort", "5222"),
                new XElement("JabberSSL", "false"),
                new XElement("VOIP", (string)user.Attribute("SipUser")),
                new XElement("VOIPDomain", (string)user.Attribute("SipDomain") ?? "127.0.0.1"));
        }

        /// <summary>The community members, each field encrypted with the key the client sent; nothing for a wrong sign-in.</summary>
        private XElement Community(Dictionary<string, string> args)
        {
            if (SignIn(args["login"], args["password"]) == null)
            {
                return null;
            }

            var key = args["cryptPassword"];
            var fields = new[] { "Name", "Jabber", "VOIP", "Company", "Country", "Email" };
            return new XElement("GWCommunity", _data.Root.Elements("Customer").Select(c =>
                new XElement("Customer", fields.Select(f => new XElement(f, CryptWorks.RijndaelEncrypt((string)c.Attribute(f) ?? string.Empty, key))))));
        }

        private XElement SendSms(Dictionary<string, string> args)
        {
            if (SignIn(args["login"], args["password"]) == null)
            {
                return Result("GWT_SendSMS", "Login or password is wrong");
            }

            _data.Root.Add(new XElement("Sms", new XAttribute("Sender", args["sender"]), new XAttribute("Recipients", args["recipients"]), args["text"]));
            _data.Save(_dataFile);
            return Result("GWT_SendSMS", "true");
        }
    }
}
