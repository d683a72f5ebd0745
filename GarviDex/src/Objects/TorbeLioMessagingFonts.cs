/*
 * Font choices for messages: a flag plus separate settings objects for incoming and outgoing text.
 * The two settings fields name TorbeLioMessagingFontsSettings as their ItemType, so DataSourceXML
 * writes them as nested elements and rebuilds them on load.
 */
using System;
using System.ComponentModel.Design;
using System.Web;
using System.Windows;
using ElleLia.Common;
using ElleLia.Security;

namespace GarviDex.Objects
{
    [Serializable()]
    [DataSourceObjectAttribute(DBPrimaryTableName = "TorbeLioMessagingFonts", DBPrimaryKeyFieldName = "Name")]
    public class TorbeLioMessagingFonts 
    {
        #region Members
        [DataSourceFieldAttribute(DBFieldName = "CustomFontsAvailable", DirectoryFieldName = "CustomFontsAvailable", DBIsIdentityField = false)]
        //indecator, default fonts is used or custom
	    public bool _customFontsAvailable;
	
	    [DataSourceFieldAttribute(DBFieldName = "IncomingMessageFonts", DirectoryFieldName = "IncomingMessageFonts", DBIsIdentityField = false, ItemType = typeof(TorbeLioMessagingFontsSettings))]
	    public TorbeLioMessagingFontsSettings _incomingMessageFonts;
	
	    [DataSourceFieldAttribute(DBFieldName = "OutgoingMessageFonts", DirectoryFieldName = "OutgoingMessageFonts", DBIsIdentityField = false, ItemType = typeof(TorbeLioMessagingFontsSettings))]
        public TorbeLioMessagingFontsSettings _outgoingMessageFonts;
        #endregion

        #region Ctor
        /// <summary>
        /// Both settings objects start non-null, so a save writes their fields, and code that reads
        /// them before a load does not meet null.
        /// </summary>
        public TorbeLioMessagingFonts()
        {
            _incomingMessageFonts = new TorbeLioMessagingFontsSettings();
            _outgoingMessageFonts = new TorbeLioMessagingFontsSettings();
        }
        #endregion
    }
}
