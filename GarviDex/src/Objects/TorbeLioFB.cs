/*
 * Account record mapping UserID, the stored password and Enabled through DataSourceField
 * attributes. Password encrypts on set and decrypts on get through CryptWorks with a fixed key
 * string. Equality compares UserID ignoring case under the current culture, and GetHashCode uses
 * the matching comparer, so accounts that are equal get equal hash codes.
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
    [DataSourceObjectAttribute(DBPrimaryTableName = "TorbeLioFB", DBPrimaryKeyFieldName = "Name")]
    public class TorbeLioFB : TorbeLioAccount
    {
        /// <summary>
        /// Because UserID starts as an empty string rather than null, a fresh account is hashed by
        /// the comparer instead of falling into the zero case.
        /// </summary>
        public TorbeLioFB()
        {
            UserID = "";
        }

        #region Help Members
        [DataSourceFieldAttribute(DBFieldName = "UserID", DirectoryFieldName = "UserID", DBIsIdentityField = false)]
	    public string UserID;
	
	    /// <summary>
	    /// Stores the output of RijndaelEncrypt; assign it through Password rather than directly.
	    /// </summary>
	    [DataSourceFieldAttribute(DBFieldName = "Password", DirectoryFieldName = "Password", DBIsIdentityField = false)]
	    public string PasswordDecrypt;
	
	    [DataSourceFieldAttribute(DBFieldName = "Enabled", DirectoryFieldName = "Enabled", DBIsIdentityField = false)]
        public bool Enabled;	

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
        public override bool Equals(object obj)
        {
            bool result = false;
            TorbeLioFB ant = (obj as TorbeLioFB);
            if (ant != null)
            {
                result = string.Equals(ant.UserID, this.UserID, StringComparison.CurrentCultureIgnoreCase);
            }
            return result;
        }
        #endregion
        #region Overrides
        public override int GetHashCode()
        {
            return UserID == null ? 0 : StringComparer.CurrentCultureIgnoreCase.GetHashCode(UserID);
        }
        #endregion
    }
}
