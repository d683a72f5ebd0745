/*
 * Facebook social account that adds a fixed icon URI and two read-only views. Icon returns the
 * application-wide SocialImagePathOnline setting for every account, not the per-type URI from
 * GetIcon, and SocialUserName echoes the inherited UserName.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing;
using System.Web;
using System.Windows;
using ElleLia.Common;
using ElleLia.Security;

namespace GarviDex.Objects
{
    [Serializable]
    [DataSourceObjectAttribute(DBPrimaryTableName = "TorbeLioFacebookSocialMedia", DBPrimaryKeyFieldName = "Name")]
    public class TorbeLioFacebookSocialMedia : TorbeLioSocialAccount
    {
        #region Const
        private const string ROnline = @"pack://application:,,,/Komnicator;component/Icons/fb.png";
        #endregion

        #region Functions
        public override string GetIcon()
        {
            return ROnline;
        }
        #endregion

        #region Properties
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
