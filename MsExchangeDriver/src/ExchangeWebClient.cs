using System;
using System.IO;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace MsExchangeDriver
{
    /// <summary>
    /// Requests to the Exchange web service at the account's URL: XML over HTTP, each request
    /// signed in with the account's user, domain and password (Basic), or with the Windows
    /// credentials when user and password are not enabled.
    /// </summary>
    internal class ExchangeWebClient
    {
        private readonly ExchangeAccountParameters _parameters;

        public ExchangeWebClient(ExchangeAccountParameters parameters)
        {
            _parameters = parameters;
        }

        public XElement Get(string resource)
        {
            return Send("GET", resource, null);
        }

        public XElement Post(string resource, XElement body)
        {
            return Send("POST", resource, body);
        }

        private XElement Send(string method, string resource, XElement body)
        {
            var request = (HttpWebRequest)WebRequest.Create(_parameters.ConnectionString.TrimEnd('/') + "/" + resource);
            request.Method = method;
            request.Proxy = _parameters.Proxy;
            if (_parameters.UserAndPwdIsEnabled)
            {
                string user = string.IsNullOrEmpty(_parameters.Domain) ? _parameters.AccountName : _parameters.Domain + "\\" + _parameters.AccountName;
                request.Headers[HttpRequestHeader.Authorization] = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(user + ":" + _parameters.Password));
            }
            else
            {
                request.UseDefaultCredentials = true;
            }

            if (body != null)
            {
                byte[] data = Encoding.UTF8.GetBytes(body.ToString(SaveOptions.DisableFormatting));
                request.ContentType = "text/xml; charset=utf-8";
                request.ContentLength = data.Length;
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }
            }

            using (var response = (HttpWebResponse)request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                string text = reader.ReadToEnd();
                return text.Length == 0 ? null : XElement.Parse(text);
            }
        }
    }
}
