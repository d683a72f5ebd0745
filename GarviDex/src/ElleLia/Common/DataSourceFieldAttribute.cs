using System;

namespace ElleLia.Common
{
    /// <summary>
    /// Атрибут для связывания свойства с полем в источнике данных.
    /// </summary>
    public sealed class DataSourceFieldAttribute : System.Attribute
    {
        string _DBFieldName = null;
        string _DirectoryFieldName = null;
        bool _DBIsIdentityField;
        System.Type _ItemType;

        /// <summary>
        /// Конструктор
        /// </summary>
        public DataSourceFieldAttribute()
        {
        }

        public string DBFieldName
        {
            get { return _DBFieldName; }
            set { _DBFieldName = value; }
        }

        public string DirectoryFieldName
        {
            get
            {
                if (_DirectoryFieldName != null)
                    return _DirectoryFieldName;
                else
                    return this.ToString();
            }
            set { _DirectoryFieldName = value; }
        }

        public bool DBIsIdentityField
        {
            get { return _DBIsIdentityField; }
            set { _DBIsIdentityField = value; }
        }

        /// <summary>
        /// Тип объекта, который хранит данное свойство. Если null, то тип класса-хранилища.
        /// </summary>
        public System.Type ItemType
        {
            get { return _ItemType; }
            set { _ItemType = value; }
        }
    }
}
