using System;
using ElleLia.Common;

namespace GarviDex.Objects
{
    /// <summary>
    /// The hub server the Google+ timeline is pushed from
    /// </summary>
    [Serializable]
    [DataSourceObject(DBPrimaryKeyFieldName = "Name", DBPrimaryTableName = "TorbeLioSignalR")]
    public class TorbeLioSignalR
    {
        /// <summary>
        /// Address of the hub server
        /// </summary>
        [DataSourceField(DBFieldName = "AriaServerAddress", DirectoryFieldName = "AriaServerAddress")]
        public string AriaServerAddress = Properties.Settings.Default.AriaServerAddress;
    }
}
