using System;
using ElleLia.Common;

namespace GarviDex.Objects
{
    /// <summary>
    /// Profile of Twitter
    /// </summary>
    [Serializable]
    [DataSourceObject(DBPrimaryKeyFieldName = "Name", DBPrimaryTableName = "TorbeLioTwitter")]
    public class TorbeLioTwitter : TorbeLioSocialAccount
    {
        #region Fields

        private const string ROnline = "pack://application:,,,/Komnicator;component/Icons/twitter_online.png";

        #endregion

        #region G/S for Icon and SocialUserName
        /// <summary>
        /// Get icon path
        /// </summary>
        /// <returns>path</returns>
        public override string GetIcon()
        {
            return ROnline;
        }
        /// <summary>
        /// Properties for Icon
        /// </summary>
        public string Icon
        {
            get { return ROnline; }
        }
        /// <summary>
        /// Properties for UserID
        /// @prefix decoration for twitter displaynane.
        /// </summary>
        public string SocialUserName
        {
            get { return string.Format("@{0}", UserID); }
        }
        #endregion

        /// <summary>
        /// Profile of Twitter
        /// </summary>
        public TorbeLioTwitter(){}
    }
}
