/*
 * Shared base for the social account types. It holds the mapped identity, token and password
 * fields, exposes the tokens through interface properties, and defines equality by text. Each new
 * instance gets a random GUID as its identity, which a load replaces with the stored GuidAccount.
 * Equals, GetHashCode and IsEmpty read the Token, TokenSecret and UserID values that ToString
 * formats.
 */
using System;
using ElleLia.Common;

namespace GarviDex.Objects
{
    public abstract class TorbeLioSocialAccount : TorbeLioAccount, ISocialMediaAccount
    {
        #region Ctor
        protected TorbeLioSocialAccount()
        {
            // A loaded account keeps this GUID only if its data has no GuidAccount element; a
            // stored value replaces it.
            GuidAccount = Guid.NewGuid().ToString();
        }
        #endregion

        #region Help Members
        [DataSourceFieldAttribute(DBFieldName = "UserID", DirectoryFieldName = "UserID", DBIsIdentityField = false)]
        public string UserID;

        [DataSourceFieldAttribute(DBFieldName = "TokenSecret", DirectoryFieldName = "TokenSecret", DBIsIdentityField = false)]
        public string TokenSecretDecrypt;

        [DataSourceFieldAttribute(DBFieldName = "Token", DirectoryFieldName = "Token", DBIsIdentityField = false)]
        public string TokenDecrypt;
        
        [DataSourceFieldAttribute(DBFieldName = "UserName", DirectoryFieldName = "UserName", DBIsIdentityField = false)]
        public string UserName;

        [DataSourceFieldAttribute(DBFieldName = "GuidAccount", DirectoryFieldName = "GuidAccount", DBIsIdentityField = false)]
        public string GuidAccount;

        [DataSourceFieldAttribute(DBFieldName = "Enabled", DirectoryFieldName = "Enabled", DBIsIdentityField = false)]
        public bool Enabled;

        [DataSourceFieldAttribute(DBFieldName = "Password", DirectoryFieldName = "Password", DBIsIdentityField = false)]
        public string Password;

        [DataSourceFieldAttribute(DBFieldName = "RefreshToken", DirectoryFieldName = "RefreshToken", DBIsIdentityField = false)]
        public string RefreshToken;
        #endregion
        #region Func
        public abstract string GetIcon();
        #endregion
        #region ISocialMediaAccount Members

        /// <summary>
        /// Token and TokenSecret pass straight through to the *Decrypt fields with no encryption,
        /// unlike the Password property of the other account classes.
        /// </summary>
        public string TokenSecret
        {
            get { return this.TokenSecretDecrypt; }
            set { this.TokenSecretDecrypt = value; }
        }
     
        #endregion

        #region ISocialMediaAccount Members

        public string Token
        {
            get { return this.TokenDecrypt; }
            set { this.TokenDecrypt = value; }
        }

        #endregion

        #region ISocialMediaAccount Members

        public string AccountIdentity
        {
            get
            {
                return this.GuidAccount;
            }
            // The assigned value is ignored: the setter creates a new GUID only when GuidAccount
            // is null or empty, and otherwise leaves it unchanged.
            set
            {
                if (String.IsNullOrEmpty(this.GuidAccount))
                    this.GuidAccount = Guid.NewGuid().ToString();
            }
        }

        #endregion

        #region Extensions
        public bool IsEmpty()
        {
            return String.IsNullOrEmpty(this.Token) && String.IsNullOrEmpty(this.TokenSecret);
        }

        public override string ToString()
        {
            string result = "";
            // Example: Token "a", TokenSecret "b" and UserID "c" give "Token=a, TokenSecret=b,
            // UserID=c", and null values format as empty text.
            result = String.Format("Token={0}, TokenSecret={1}, UserID={2}", this.Token, this.TokenSecret, this.UserID);
            return result;
        }

        /// <summary>
        /// Two accounts of exactly the same runtime type are equal when their ToString texts match
        /// by ordinal comparison, so UserName, GuidAccount, Password and Enabled play no part.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            if (obj.GetType() != this.GetType())
                return false;
            return this.ToString() == obj.ToString();
        }

        public override int GetHashCode()
        {
            return this.ToString().GetHashCode();
        }
        #endregion
    }
}
