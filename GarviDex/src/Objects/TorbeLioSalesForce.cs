/*
 * Holds a SalesForce account profile stored in the TorbeLioSalesForce table, extending
 * TorbeLioAccount with a user ID, an enabled flag and two secrets. The password and security token
 * are persisted in their ...Decrypt fields. The Password and SecurityToken properties run those
 * fields through CryptWorks on every read and write, both using the same "SForce" literal. The
 * constructor starts all three string fields empty instead of null.
 */
using System;
using ElleLia.Common;
using ElleLia.Security;

namespace GarviDex.Objects
{
    /// <summary>
    /// Profile of SalesForce
    /// </summary>
    [Serializable]
    [DataSourceObject(DBPrimaryKeyFieldName = "Name", DBPrimaryTableName = "TorbeLioSalesForce")]
    public class TorbeLioSalesForce : TorbeLioAccount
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

        /// <summary>
        /// Security token
        /// </summary>
        [DataSourceField(DBFieldName = "SecurityToken", DirectoryFieldName = "SecurityToken")]
        public string SecurityTokenDecrypt;

        /// <summary>
        /// Enabled
        /// </summary>
        [DataSourceField(DBFieldName = "Enabled", DirectoryFieldName = "Enabled")]
        public bool Enabled;
        #endregion

        #region Members
        /// <summary>
        /// Password
        /// </summary>
        public string Password
        {
            // The setter stores the RijndaelEncrypt result in PasswordDecrypt, which is the field
            // that carries the column mapping; this property itself is not mapped.
            get { return CryptWorks.RijndaelDecrypt(PasswordDecrypt, "SForce"); }
            set { PasswordDecrypt = CryptWorks.RijndaelEncrypt(value, "SForce"); }
        }

        /// <summary>
        /// Token
        /// </summary>
        public string SecurityToken
        {
            // Works the same way as Password and shares its literal, but reads and writes its own
            // field, SecurityTokenDecrypt.
            get { return CryptWorks.RijndaelDecrypt(SecurityTokenDecrypt, "SForce"); }
            set { SecurityTokenDecrypt = CryptWorks.RijndaelEncrypt(value, "SForce"); }
        }
        #endregion

        /// <summary>
        /// Profile salsesfirce account
        /// </summary>
        public TorbeLioSalesForce()
        {
            // All three persisted strings are initialised, so none is null before the object is
            // first filled.
            UserID = "";
            PasswordDecrypt = "";
            SecurityTokenDecrypt = "";
        }
    }
}
