/*
 * Attribute holding four optional names for linking one object to another: the primary and foreign
 * key field names and the primary and foreign table names. It has no logic; each property is a
 * plain get/set over its backing field, and any name left unset reads as null.
 */
using System;

namespace ElleLia.Common
{
    /// <summary>
    /// Атрибут описывающий связь одного объекта с другим
    /// </summary>
    public sealed class DataSourceObjectAttribute : System.Attribute
    {
        string _DBPrimaryKey = null;
        string _DBForeignKey = null;

        string _DBPrimaryTableName = null;
        string _DBForeignTableName = null;

        /// <summary>
        /// Конструктор
        /// </summary>
        public DataSourceObjectAttribute()
        {
        }

        /// <summary>
        /// Backed by _DBPrimaryKey, so the property name differs from its field.
        /// </summary>
        public string DBPrimaryKeyFieldName
        {
            get { return _DBPrimaryKey; }
            set { _DBPrimaryKey = value; }
        }

        public string DBForeignKeyFieldName
        {
            get { return _DBForeignKey; }
            set { _DBForeignKey = value; }
        }

        public string DBPrimaryTableName
        {
            get { return _DBPrimaryTableName; }
            set { _DBPrimaryTableName = value; }
        }

        public string DBForeignTableName
        {
            get { return _DBForeignTableName; }
            set { _DBForeignTableName = value; }
        }
    }
}
