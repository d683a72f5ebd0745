/*
 * Holds the persisted font settings for the user's own messages. Its five public fields are each
 * bound to a MyMessages-prefixed column of the TorbeLioMessagingFontsSettings table, and the
 * constructor supplies defaults for a fresh instance.
 */
using System;
using System.Drawing;
using ElleLia.Common;

namespace GarviDex.Objects
{
    /// <summary>
    /// Font Style for My Messages 
    /// </summary>
    [Serializable]
    [DataSourceObject(DBPrimaryKeyFieldName = "Name", DBPrimaryTableName = "TorbeLioMessagingFontsSettings")]
    public class TorbeLioMessagingFontsSettings
    {
        [DataSourceField(DBFieldName = "MyMessagesFontStyle", DirectoryFieldName = "MyMessagesFontStyle")]
        public string _messagesFontStyle;
        [DataSourceField(DBFieldName = "MyMessagesFontBold", DirectoryFieldName = "MyMessagesFontBold")]
        public bool _messagesFontBold;
        [DataSourceField(DBFieldName = "MyMessagesFontItalic", DirectoryFieldName = "MyMessagesFontItalic")]
        public bool _messagesFontItalic;
        /// <summary>
        /// Size is a whole number, 12 by default.
        /// </summary>
        [DataSourceField(DBFieldName = "MyMessagesFontSize", DirectoryFieldName = "MyMessagesFontSize")]
        public int _messagesFontSize;
        /// <summary>
        /// Colour is kept as a text name, "Black" by default.
        /// </summary>
        [DataSourceField(DBFieldName = "MyMessagesFontColor", DirectoryFieldName = "MyMessagesFontColor")]
        public string _messagesFontColor;

        /// <summary>
        /// The object structure for the messaging fonts
        /// </summary>
        public TorbeLioMessagingFontsSettings()
        {
            // Bold and italic are not set here, so a new instance starts with both false.
            _messagesFontStyle = "Local";
            _messagesFontSize = 12;
            _messagesFontColor = "Black";
        }
    }
}
