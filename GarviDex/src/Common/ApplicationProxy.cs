/*
 * Turns a stored proxy profile into three forms: a percent-encoded string fragment, a System.Net
 * WebProxy and a LibPurpleObject Proxy. Each public method reads the same profile fields on its
 * own, parsing the string Port into an int where a numeric port is needed. In the two object
 * builders only the HTTP type yields real settings. The private helpers log failures and return
 * null rather than throw.
 */
using System;
using System.Net;
using System.Text;
using CommunicationProviders;
using LibPurpleObject;
using NLog;
using GarviDex.Objects;

namespace GarviDex.Common
{
    public static class ApplicationProxy
    {
        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();

        public static string CreateStringProxy(TorbeLioProxy proxyProfile)
        {
            // A null profile or the NoProxy type gives an empty string; every other type, not only
            // HTTP, goes on to build an http fragment.
            if (proxyProfile == null || proxyProfile.ProxyType == (int)TorbeLioProxyType.NoProxy)
            {
                return string.Empty;
            }

            StringBuilder proxyToString = new StringBuilder("%3aproxy%20host%3dhttp%3a%2f%2f");

            if (!string.IsNullOrEmpty(proxyProfile.UserName))
            {
                // Credentials are added only when UserName is non-empty, written as given with a
                // literal colon between user and password. Example: user u, password p, domain h
                // and port 3128 give the prefix followed by u:p%40h%3a3128.
                proxyToString.AppendFormat("{0}:{1}%40", proxyProfile.UserName, proxyProfile.Password);
            }
            proxyToString.AppendFormat("{0}%3a{1}", proxyProfile.Domain, proxyProfile.Port);
            return proxyToString.ToString();
        }

        public static WebProxy CreateProxy(TorbeLioProxy proxyProfile)
        {
            // Always returns a WebProxy; for a null profile or a non-HTTP type it has no address
            // or credentials.
            WebProxy advancedProxySettings = new WebProxy();
            if (proxyProfile != null)
            {
                TorbeLioProxyType proxyType = Objects.TorbeLioProxy.Convert(proxyProfile.ProxyType);
                int port;
                // An unparsable Port leaves port at 0, which UriBuilder then receives unchanged.
                int.TryParse(proxyProfile.Port, out port);
                string domain = proxyProfile.Domain;
                UriBuilder proxyAddress = null;
                NetworkCredential proxyCredential = new NetworkCredential(proxyProfile.UserName, proxyProfile.Password);
                switch (proxyType)
                {
                    case TorbeLioProxyType.HTTP:
                        proxyAddress = new UriBuilder("http", domain, port);
                        advancedProxySettings.Address = proxyAddress.Uri;
                        advancedProxySettings.Credentials = proxyCredential;
                        break;
                }
            }
            return advancedProxySettings;
        }

        public static Proxy CreateProxyFromProfile(TorbeLioProxy proxyProfile)
        {
            Proxy purpleProxy;

            // The profile must be non-null, because ProxyType is read without a check. Every type
            // other than HTTP takes the default branch and gets cleared settings.
            TorbeLioProxyType proxyType = Objects.TorbeLioProxy.Convert(proxyProfile.ProxyType);
            switch (proxyType)
            {
                case TorbeLioProxyType.HTTP:
                    purpleProxy = InitLibPurpleSettingsFromProfile(proxyProfile);
                    // The helper returns null when building failed, so Type is set only on a real
                    // object, and the method itself may return null.
                    if (purpleProxy != null)
                    {
                        purpleProxy.Type = PurpleProxyType.PURPLE_PROXY_HTTP;
                    }
                    break;
                default:
                    purpleProxy = InitLibPurpleClearSettings();
                    if (purpleProxy != null)
                    {
                        purpleProxy.Type = PurpleProxyType.PURPLE_PROXY_NONE;
                    }
                    break;
            }
            return purpleProxy;
        }

        private static Proxy InitLibPurpleSettingsFromProfile(TorbeLioProxy proxyProfile)
        {
            try
            {
                Proxy purpleProxy = new Proxy();
                int port;
                int.TryParse(proxyProfile.Port, out port);
                purpleProxy.Port = port;
                purpleProxy.Host = proxyProfile.Domain;
                purpleProxy.Password = proxyProfile.Password;
                purpleProxy.UserName = proxyProfile.UserName;

                return purpleProxy;
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
            }
            return null;
        }

        private static Proxy InitLibPurpleClearSettings()
        {
            try
            {
                Proxy clearProxy = new Proxy();
                clearProxy.Port = 0;
                clearProxy.Host = string.Empty;
                clearProxy.Password = string.Empty;
                clearProxy.UserName = string.Empty;

                return clearProxy;
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
            }
            return null;
        }
    }
}
