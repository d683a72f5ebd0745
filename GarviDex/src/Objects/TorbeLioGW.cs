using System;
using ElleLia.Common;
using ElleLia.Security;

namespace GarviDex.Objects
{
    /// <summary>
    /// Profile of GW
    /// </summary>
    [Serializable]
    [DataSourceObject(DBPrimaryKeyFieldName = "Name", DBPrimaryTableName = "TorbeLioGW")]
    public class TorbeLioGW : TorbeLioAccount
    {
        #region Fields

        /// <summary>
        /// Host name
        /// </summary>
        [DataSourceField(DBFieldName = "Host", DirectoryFieldName = "Host")]
        public string Host;

        /// <summary>
        /// UserID
        /// </summary>
        [DataSourceField(DBFieldName = "UserID", DirectoryFieldName = "UserID")]
        public string UserID;

        /// <summary>
        /// User Password
        /// </summary>
        [DataSourceField(DBFieldName = "Password", DirectoryFieldName = "Password")]
        public string PasswordDecrypt;

        /// <summary>
        /// Port
        /// </summary>
        [DataSourceField(DBFieldName = "Port", DirectoryFieldName = "Port")]
        public int Port;

        /// <summary>
        /// Is use SSL
        /// </summary>
        [DataSourceField(DBFieldName = "UseSSL", DirectoryFieldName = "UseSSL")]
        public bool UseSSL;

        /// <summary>
        /// Enable
        /// </summary>
        [DataSourceField(DBFieldName = "Enabled", DirectoryFieldName = "Enabled")]
        public bool Enabled;

        /// <summary>
        /// Version of calls system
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
            get { return CryptWorks.RijndaelDecrypt(PasswordDecrypt, "Gw"); }
            set { PasswordDecrypt = CryptWorks.RijndaelEncrypt(value, "Gw"); }
        }
        #endregion
    }
}
