using System;
using System.Net;
using ElleLia.SoapEngine;
using ElleLia.SoapEngine.Interfaces;

namespace MsExchangeDriver
{
    /// <summary>
    /// Parameters of an Exchange account: the service address (the account's URL), the user,
    /// password and domain, or the Windows credentials when user and password are not enabled.
    /// </summary>
    public class ExchangeAccountParameters : BaseAccountParameters
    {
        public ExchangeAccountParameters(string url, string email, string userId, string password, string domain,
            bool autoDiscovery, bool userAndPwdIsEnabled, int version, WebProxy proxy)
            : base(url, userId, password, url != null && url.StartsWith("https", StringComparison.OrdinalIgnoreCase), version, proxy)
        {
            Email = email;
            Domain = domain;
            AutoDiscovery = autoDiscovery;
            UserAndPwdIsEnabled = userAndPwdIsEnabled;
        }

        public string Email { get; private set; }
        public string Domain { get; private set; }
        public bool AutoDiscovery { get; private set; }
        public bool UserAndPwdIsEnabled { get; private set; }

        public override bool IsValidParameters()
        {
            return !string.IsNullOrEmpty(ConnectionString) && (!UserAndPwdIsEnabled || !string.IsNullOrEmpty(AccountName));
        }
    }

    /// <summary>
    /// Name and address of the signed-in Exchange user.
    /// </summary>
    public class ExchangeAccountInfo : BaseAccountInfo
    {
    }
}
