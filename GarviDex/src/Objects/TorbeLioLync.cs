/*
 * Account record with UserID, Host, stored password, Enabled, AccountType, UseAutoDiscovery and
 * ExternalDomain fields, each mapped under its own name by DataSourceField attributes. Password
 * encrypts on set and decrypts on get through CryptWorks with a fixed key string. Unlike the other
 * account classes, it keeps the default Equals and GetHashCode, so two instances are equal only
 * when they are the same object.
 */
using System;
using System.ComponentModel.Design;
using System.Web;
using System.Windows;
using ElleLia.Common;
using ElleLia.Security;

namespace GarviDex.Objects
{
    [Serializable]
    [DataSourceObjectAttribute(DBPrimaryTableName = "TorbeLioLync", DBPrimaryKeyFieldName = "Name")]
    public class TorbeLioLync : TorbeLioAccount
    {
        #region Help Members
        [DataSourceFieldAttribute(DBFieldName = "UserID", DirectoryFieldName = "UserID", DBIsIdentityField = false)]
	    public string UserID;
	
	    [DataSourceFieldAttribute(DBFieldName = "Host", DirectoryFieldName = "Host", DBIsIdentityField = false)]
	    public string Host;
	
	    /// <summary>
	    /// Stores the output of RijndaelEncrypt; set it through Password.
	    /// </summary>
	    [DataSourceFieldAttribute(DBFieldName = "Password", DirectoryFieldName = "Password", DBIsIdentityField = false)]
	    public string PasswordDecrypt;
	
	    [DataSourceFieldAttribute(DBFieldName = "Enabled", DirectoryFieldName = "Enabled", DBIsIdentityField = false)]
	    public bool Enabled;
	
	    /// <summary>
	    /// A plain int mapped on its own, separate from the ProtocolType inherited from
	    /// TorbeLioAccount.
	    /// </summary>
	    [DataSourceFieldAttribute(DBFieldName = "AccountType", DirectoryFieldName = "AccountType", DBIsIdentityField = false)]
	    public int AccountType;
	
	    [DataSourceFieldAttribute(DBFieldName = "UseAutoDiscovery", DirectoryFieldName = "UseAutoDiscovery", DBIsIdentityField = false)]
	    public bool UseAutoDiscovery;
	
	    [DataSourceFieldAttribute(DBFieldName = "ExternalDomain", DirectoryFieldName = "ExternalDomain", DBIsIdentityField = false)]
	    public string ExternalDomain;	

        public string Password
        {
            get
            {
                return CryptWorks.RijndaelDecrypt(this.PasswordDecrypt, "<ENCRYPTION_KEY>");
            }
            set
            {
                PasswordDecrypt = CryptWorks.RijndaelEncrypt(value, "<ENCRYPTION_KEY>");
            }
        }        

        #endregion
    }
}
