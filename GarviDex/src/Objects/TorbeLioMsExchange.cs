using System;
using ElleLia.Common;
using ElleLia.Security;

namespace GarviDex.Objects
{
    /// <summary>
    /// Profile of Exchange
    /// </summary>
    [Serializable]
    [DataSourceObject(DBPrimaryKeyFieldName = "Name", DBPrimaryTableName = "TorbeLioMsExchange")]
    public class TorbeLioMsExchange : TorbeLioAccount
    {
        #region Fields

        /// <summary>
        /// Exchange URL
        /// </summary>
        [DataSourceField(DBFieldName = "URL", DirectoryFieldName = "URL")]
        public string URL;

        /// <summary>
        /// UserID
        /// </summary>
        [DataSourceField(DBFieldName = "UserID", DirectoryFieldName = "UserID")]
        public string UserID;

        /// <summary>
        /// Email for autodiscovery
        /// </summary>
        [DataSourceField(DBFieldName = "EmailAutodisovery", DirectoryFieldName = "EmailAutodisovery")]
        public string EmailAutodisovery;

        /// <summary>
        /// Domain name
        /// </summary>
        [DataSourceField(DBFieldName = "Domain", DirectoryFieldName = "Domain")]
        public string Domain;

        /// <summary>
        /// Account Password
        /// </summary>
        [DataSourceField(DBFieldName = "Password", DirectoryFieldName = "Password")]
        public string PasswordDecrypt;

        /// <summary>
        /// Auto discovery Exchange
        /// </summary>
        [DataSourceField(DBFieldName = "AutoDiscovery", DirectoryFieldName = "AutoDiscovery")]
        public bool AutoDiscovery;
        /// <summary>
        /// Enable
        /// </summary>
        [DataSourceField(DBFieldName = "Enabled", DirectoryFieldName = "Enabled")]
        public bool Enabled;

        /// <summary>
        /// Enable User and Password?
        /// </summary>
        [DataSourceField(DBFieldName = "UserAndPwdIsEnabled", DirectoryFieldName = "UserAndPwdIsEnabled", DBIsIdentityField = true)]
        public bool UserAndPwdIsEnabled;

        /// <summary>
        /// Exchange version
        /// </summary>
        [DataSourceField(DBFieldName = "Version", DirectoryFieldName = "Version")]
        public int Version;
        #endregion
        #region Members

        /// <summary>
        /// Password
        /// </summary>
        public string Password
        {
            get { return CryptWorks.RijndaelDecrypt(PasswordDecrypt, "MSEx"); }
            set { PasswordDecrypt = CryptWorks.RijndaelEncrypt(value, "MSEx"); }
        }

        #endregion

        /// <summary>
        /// Profile of Exchange
        /// </summary>
        public TorbeLioMsExchange()
        {
            AutoDiscovery = true;
            Version = 5;
        }
    }
}
