/*
 * Holds a GW talk account profile stored in the TorbeLioGwTalk table, extending TorbeLioAccount
 * with a user ID and a stored password field. The Password property passes that field through
 * CryptWorks on every read and write.
 */
using System;
using ElleLia.Common;
using ElleLia.Security;

namespace GarviDex.Objects
{
    /// <summary>
    /// Profile of GWTalk
    /// </summary>
    [Serializable]
    [DataSourceObject(DBPrimaryKeyFieldName = "Name", DBPrimaryTableName = "TorbeLioGwTalk")]
    public class TorbeLioGwTalk : TorbeLioAccount
    {
        #region Fields

        /// <summary>
        /// User ID
        /// </summary>
        [DataSourceField(DBFieldName = "UserID", DirectoryFieldName = "UserID")]
        public string UserID;

        /// <summary>
        /// Password
        /// </summary>
        [DataSourceField(DBFieldName = "Password", DirectoryFieldName = "Password")]
        public string PasswordDecrypt;
        #endregion

        #region Members
        /// <summary>
        /// Password
        /// </summary>
        public string Password
        {
            // Nothing is cached: each get converts the stored field again, and the getter and
            // setter must keep using the same literal.
            get { return CryptWorks.RijndaelDecrypt(PasswordDecrypt, "GwT"); }
            set { PasswordDecrypt = CryptWorks.RijndaelEncrypt(value, "GwT"); }
        }
        #endregion

        /// <summary>
        /// Profile of the GW talk
        /// </summary>
        public TorbeLioGwTalk()
        {
            // Both persisted fields start as empty strings rather than null.
            UserID = "";
            PasswordDecrypt = "";
        }
    }
}
