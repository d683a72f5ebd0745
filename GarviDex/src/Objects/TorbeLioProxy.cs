using System;
using ElleLia.Common;
using ElleLia.Security;

namespace GarviDex.Objects
{
    /// <summary>
    /// Information about proxy
    /// </summary>
    [Serializable]
    [DataSourceObject(DBPrimaryKeyFieldName = "Name", DBPrimaryTableName = "TorbeLioProxy")]
    public class TorbeLioProxy
    {
        #region Fields

        /// <summary>
        /// Proxy user name
        /// </summary>
        [DataSourceField(DBFieldName = "UserName", DirectoryFieldName = "UserName")]
        public string UserName;

        /// <summary>
        /// Proxy password for user. using Rijindael enctyprion
        /// </summary>
        [DataSourceField(DBFieldName = "Password", DirectoryFieldName = "Password")]
        public string PasswordDecrypt;

        /// <summary>
        /// Domain name
        /// </summary>
        [DataSourceField(DBFieldName = "Domain", DirectoryFieldName = "Domain")]
        public string Domain;

        /// <summary>
        /// Port
        /// </summary>
        [DataSourceField(DBFieldName = "Port", DirectoryFieldName = "Port")]
        public string Port;

        /// <summary>
        /// Proxy type
        /// </summary>
        [DataSourceField(DBFieldName = "ProxyType", DirectoryFieldName = "ProxyType")]
        public int ProxyType;

        #endregion

        #region Members

        /// <summary>
        /// Proxy password for user. using Rijindael enctyprion
        /// </summary>
        public string Password
        {
            get { return CryptWorks.RijndaelDecrypt(PasswordDecrypt, "Proxy"); }
            set { PasswordDecrypt = CryptWorks.RijndaelEncrypt(value, "Proxy"); }
        }
        #endregion

        /// <summary>
        /// Convert to proxy type
        /// </summary>
        /// <param name="type">Type id</param>
        /// <returns>Type</returns>
        public static TorbeLioProxyType Convert(int type)
        {
            TorbeLioProxyType t = TorbeLioProxyType.NoProxy;
            switch (type)
            {
                case 0:
                    t = TorbeLioProxyType.NoProxy;
                    break;

                case 1:
                    t = TorbeLioProxyType.HTTP;
                    break;

                default:
                    throw new NotImplementedException(string.Format("Proxy type id={0} not implemented", type));
            }
            return t;
        }
    }
}
