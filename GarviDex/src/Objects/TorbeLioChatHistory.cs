using System;
using ElleLia.Common;

namespace GarviDex.Objects
{
    /// <summary>
    /// Whether the group chats' history (conversations and their participants) is kept
    /// </summary>
    [Serializable]
    [DataSourceObject(DBPrimaryKeyFieldName = "Name", DBPrimaryTableName = "TorbeLioChatHistory")]
    public class TorbeLioChatHistory
    {
        [DataSourceField(DBFieldName = "Enabled", DirectoryFieldName = "Enabled")]
        public bool Enabled = true;
    }
}
