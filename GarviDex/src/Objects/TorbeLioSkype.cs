using System;
using System.Xml.Serialization;
using ElleLia.Common;
using ElleLia.Security;

namespace GarviDex.Objects
{
    /// <summary>
    /// Класс описывает параметры профиля SkypeAccount.
    /// </summary>
    [Serializable()]
    [DataSourceObject(DBPrimaryKeyFieldName = "Name", DBPrimaryTableName = "SKyComProfileSkype")]
    public class TorbeLioSkype : TorbeLioAccount
    {
        /// <summary>
        /// UserID профиля.
        /// </summary>
        [DataSourceField(DBFieldName = "UserID", DirectoryFieldName = "UserID", DBIsIdentityField = false)]
        public String UserID;

        /// <summary>
        /// Пароль профиля.
        /// </summary>
        [DataSourceField(DBFieldName = "Password", DirectoryFieldName = "Password", DBIsIdentityField = false)]
        public String PasswordDecrypt;
        /// <summary>
        /// Пароль профиля.
        /// </summary>
        public String Password
        {
            get
            {
                return CryptWorks.RijndaelDecrypt(PasswordDecrypt, "customer");
            }
            set
            {
                PasswordDecrypt = CryptWorks.RijndaelEncrypt(value, "customer");
            }
        }

        /// <summary>
        /// Включено?
        /// </summary>
        [DataSourceField(DBFieldName = "Enabled", DirectoryFieldName = "Enabled", DBIsIdentityField = false)]
        public Boolean Enabled;

        /// <summary>
        /// Определяет объект <see cref="TorbeLioSkype"/> как равный текущему объекту.
        /// </summary>
        /// <param name="obj">Объект <see cref="Object"/>, с которым сравнивается текущий объект.</param>
        /// <returns>Истина, если указанный объект равен текущему объекту. В противном случе, ложь.</returns>
        public override bool Equals(object obj) {
			Boolean isEqual = false;
			TorbeLioSkype profile = obj as TorbeLioSkype;
			if(profile != null) {
				isEqual = String.Equals(profile.UserID, this.UserID, StringComparison.CurrentCultureIgnoreCase);
			}

			return isEqual;
		}

		/// <summary>
		/// Сервис хеширования важен для поиска профиля.
		/// </summary>
		public override int GetHashCode() {
			return this.UserID == null ? 0 : StringComparer.CurrentCultureIgnoreCase.GetHashCode(this.UserID);
		}
	}
}
