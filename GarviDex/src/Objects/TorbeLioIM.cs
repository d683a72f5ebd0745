using System;
using ElleLia.Common;
using ElleLia.Security;

namespace GarviDex.Objects
{
    /// <summary>
    /// Profile of IM
    /// </summary>
    [Serializable]
    [DataSourceObject(DBPrimaryKeyFieldName = "Name", DBPrimaryTableName = "TorbeLioIM")]
    public class TorbeLioIM : TorbeLioAccount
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
        /// Custom data
        /// </summary>
        [DataSourceField(DBFieldName = "CustomData", DirectoryFieldName = "CustomData")]
        public object CustomData;

        /// <summary>
        /// Enable TimeLine
        /// </summary>
        [DataSourceField(DBFieldName = "EnabledTimeLine", DirectoryFieldName = "EnabledTimeLine")]
        public bool EnabledTimeLine;
        #endregion

        #region Members
        /// <summary>
        /// Return password decrypted
        /// </summary>
        public string Password
        {
            get { return CryptWorks.RijndaelDecrypt(PasswordDecrypt, "Im"); }
            set { PasswordDecrypt = CryptWorks.RijndaelEncrypt(value, "Im"); }
        }

        /// <summary>
        /// This account when it is a Google Talk account, else null
        /// </summary>
        public TorbeLioAccount GoogleTalk
        {
            get { return ElleLia.Common.XmppDomainNames.IsGoogleTalk(Host) ? this : null; }
        }

        #endregion

        #region Methods
        /// <summary>
        /// Compare domain
        /// </summary>
        /// <param name="domain">Current domain</param>
        /// <returns>True - it's same domain</returns>
        public bool EqualDomain(string domain)
        {
            if (!string.IsNullOrEmpty(Host) && !string.IsNullOrEmpty(domain))
                return Host.Equals(domain, System.StringComparison.CurrentCultureIgnoreCase);
            return false;
        }

        /// <summary>
        /// Check the profile for empty
        /// </summary>
        /// <returns>True - profile is empty</returns>
        public bool IsEmpty()
        {
            return string.IsNullOrEmpty(Host) && string.IsNullOrEmpty(UserID);
        }

        #endregion

        /// <summary>
        /// Profile of IM
        /// </summary>
        public TorbeLioIM(){}
    }
}
