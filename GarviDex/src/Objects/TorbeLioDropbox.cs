/*
 * Dropbox social account that adds only a fixed icon URI; all of its stored fields come from
 * TorbeLioSocialAccount.
 */
using System;
using System.ComponentModel.Design;
using System.Web;
using System.Windows;
using ElleLia.Common;

namespace GarviDex.Objects
{
    [Serializable]
    [DataSourceObjectAttribute(DBPrimaryTableName = "TorbeLioDropBox", DBPrimaryKeyFieldName = "Name")]
    public class TorbeLioDropbox : TorbeLioSocialAccount
    {
        #region Const
        public const string ROnline = @"pack://application:,,,/Komnicator;component/Icons/dropbox.png";
        #endregion

        #region Overrides
        /// <summary>
        /// Defers to the base hash of ToString, which keeps it consistent with the inherited
        /// Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion

        #region Functions
        public override string GetIcon()
        {
            return ROnline;
        }
        #endregion
    }
}
