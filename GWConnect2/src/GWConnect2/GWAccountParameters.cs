using System.Globalization;
using System.Net;
using ElleLia.SoapEngine;
using ElleLia.SoapEngine.Interfaces;

namespace GWConnect2
{
    /// <summary>
    /// Parameters of a GroupWise account: the SOAP address is built from host, port and SSL.
    /// </summary>
    public class GWAccountParameters : BaseAccountParameters
    {
        public GWAccountParameters(string host, string port, string userId, string password, bool useSsl, int version, WebProxy proxy)
            : base(BuildUrl(host, port, useSsl), userId, password, useSsl, version, proxy)
        {
        }

        public override bool IsValidParameters()
        {
            return !string.IsNullOrEmpty(ConnectionString) && !string.IsNullOrEmpty(AccountName);
        }

        private static string BuildUrl(string host, string port, bool useSsl)
        {
            if (string.IsNullOrEmpty(host))
                return Properties.Settings.Default.gwconnect2_WebReference_GroupwiseService;
            return string.Format(CultureInfo.InvariantCulture, "{0}://{1}:{2}/soap", useSsl ? "https" : "http", host, port);
        }
    }

    /// <summary>
    /// Name and address of the logged-in GroupWise user.
    /// </summary>
    public class GWAccountInfo : BaseAccountInfo
    {
    }
}

namespace GWConnect2.EventArguments
{
    public class FolderListLoadedArgs : System.EventArgs
    {
        public FolderListLoadedArgs(WebReference.Folder[] folders)
        {
            Folders = folders;
        }

        public WebReference.Folder[] Folders { get; private set; }
    }
}
