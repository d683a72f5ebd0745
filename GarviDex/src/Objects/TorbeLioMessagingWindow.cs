using System;
using ElleLia.Common;

namespace GarviDex.Objects
{
    /// <summary>
    /// Messaging Window block object structure
    /// </summary>
    [Serializable]
    [DataSourceObject(DBPrimaryKeyFieldName = "Name", DBPrimaryTableName = "TorbeLioMessagingWindow")]
    public class TorbeLioMessagingWindow
    {
        /// <summary>
        /// Display messaging name
        /// </summary>
        [DataSourceField(DBFieldName = "Displayname", DirectoryFieldName = "Displayname")]
        public string _displayname;
        /// <summary>
        /// Messages from new line after speaker names
        /// </summary>
        [DataSourceField(DBFieldName = "MessagesFromNewLine", DirectoryFieldName = "MessagesFromNewLine")]
        public bool _messagesFromNewLine;
        /// <summary>
        /// Display names or SMS
        /// </summary>
        [DataSourceField(DBFieldName = "ShowNames", DirectoryFieldName = "ShowNames")]
        public bool _showNames;
        /// <summary>
        /// Displays the Interaction History
        /// </summary>
        [DataSourceField(DBFieldName = "ShowHistory", DirectoryFieldName = "Showhisory")]
        public bool _showHistory;
        /// <summary>
        /// Number of recent messages to display
        /// </summary>
        [DataSourceField(DBFieldName = "NumberRecentMessages", DirectoryFieldName = "NumberRecentMessages")]
        public string _numberRecentMessages;
    }
}
