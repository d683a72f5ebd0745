using System;
using ElleLia.Common;
using ElleLia.Security;

namespace GarviDex.Objects
{
    /// <summary>
    /// Profile of SIP account
    /// </summary>
    [Serializable]
    [DataSourceObject(DBPrimaryKeyFieldName = "Name", DBPrimaryTableName = "TorbeLioSip")]
    public class TorbeLioSip : TorbeLioAccount
    {
        /// <summary>
        /// Display name
        /// </summary>
        [DataSourceField(DBFieldName = "Name", DirectoryFieldName = "Name")]
        public string Name;

        [DataSourceField(DBFieldName = "Host", DirectoryFieldName = "Host")]
        public string Host;

        [DataSourceField(DBFieldName = "UserID", DirectoryFieldName = "UserID")]
        public string UserID;

        [DataSourceField(DBFieldName = "Password", DirectoryFieldName = "Password")]
        public string PasswordDecrypt;

        [DataSourceField(DBFieldName = "DialingPlan", DirectoryFieldName = "DialingPlan")]
        public string DialingPlan;

        [DataSourceField(DBFieldName = "Enabled", DirectoryFieldName = "Enabled")]
        public bool Enabled;

        /// <summary>
        /// Default account for calls
        /// </summary>
        [DataSourceField(DBFieldName = "IsDefault", DirectoryFieldName = "IsDefault")]
        public bool IsDefault;

        /// <summary>
        /// Return password decrypted
        /// </summary>
        public string Password
        {
            get { return CryptWorks.RijndaelDecrypt(PasswordDecrypt, "Sip"); }
            set { PasswordDecrypt = CryptWorks.RijndaelEncrypt(value, "Sip"); }
        }
    }
}
