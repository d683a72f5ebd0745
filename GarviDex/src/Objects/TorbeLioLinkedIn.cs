/*
 * LinkedIn social account that adds a fixed icon URI plus unmapped Icon and SocialUserName views
 * over the application setting and the inherited UserName.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing;
using System.Web;
using System.Windows;
using ElleLia.Common;

namespace GarviDex.Objects
{
    [Serializable]
    [DataSourceObjectAttribute(DBPrimaryTableName = "TorbeLioLinkedIn", DBPrimaryKeyFieldName = "Name")]
    public class TorbeLioLinkedIn : TorbeLioSocialAccount
    {
        #region Const
        private const string ROnline = @"pack://application:,,,/Komnicator;component/Icons/linkedin_active.png";
        #endregion

        #region Functions
        public override string GetIcon()
        {
            return ROnline;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Returns the same setting value for every account, not the URI that GetIcon returns.
        /// </summary>
        public string Icon
        {
            get { return Properties.Settings.Default.SocialImagePathOnline; }
        }
        public string SocialUserName
        {
            get { return this.UserName; }
        }      
        #endregion
    }
}
