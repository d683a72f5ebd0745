using System;

namespace ElleLia.Common
{
    /// <summary>
    /// Атрибут описывающий набор даных, связанный со свойством в классе-хранилище. 
    /// </summary>
    public sealed class DataSourceListAttribute : System.Attribute
    {
        System.Type _ItemType;
        System.Type _ListType;
        string _DirectoryListName;
        string _DirectoryItemName;

        /// <summary>
        /// Конструктор
        /// </summary>
        public DataSourceListAttribute()
        {
        }

        /// <summary>
        /// Тип объекта, входящего в список
        /// </summary>
        public System.Type ItemType
        {
            get { return _ItemType; }
            set { _ItemType = value; }
        }

        /// <summary>
        /// Тип списка
        /// </summary>
        public System.Type ListType
        {
            get { return _ListType; }
            set { _ListType = value; }
        }

        /// <summary>
        /// Имя в каталоге описывающее список
        /// </summary>
        public string DirectoryListName
        {
            get { return _DirectoryListName; }
            set { _DirectoryListName = value; }
        }

        /// <summary>
        /// Имя в каталоге описывающее элемент списка
        /// </summary>
        public string DirectoryItemName
        {
            get { return _DirectoryItemName; }
            set { _DirectoryItemName = value; }
        }
    }
}
