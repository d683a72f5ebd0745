using System.Windows.Media.Imaging;
using PelnoTro.Resources;
using ElleLia.Common;

namespace PelnoTro.UI.Control.TimeLine.Twitter
{
    public class TwitterActionImages
    {
        public TwitterActionImages()
        {
        }

        #region Internal Members

        static TwitterActionImages()
        {
            Instance = new TwitterActionImages();
        }

        public static TwitterActionImages Instance
        {
            get { return _instance; }
            private set { _instance = value; }
        }
        
        public BitmapImage Favorite
        {
            get { return _favorite ?? (_favorite = ImageConverter.Convert(ResourceMap.RLikeActive)); }
        }

        public BitmapImage FavoriteMouseOver
        {
            get
            {
                return _favoriteMouseOver ??
                       (_favoriteMouseOver = ImageConverter.Convert(ResourceMap.RLikeActiveMouseOver));
            }
        }

        public BitmapImage UnFavorite
        {
            get { return _unFavorite ?? (_unFavorite = ImageConverter.Convert(ResourceMap.RLikeNotActive)); }
        }

        public BitmapImage UnFavoriteMouseOver
        {
            get
            {
                return _unFavoriteMouseOver ??
                       (_unFavoriteMouseOver = ImageConverter.Convert(ResourceMap.RLikeNotActiveMouseOver));
            }
        }

        public BitmapImage Retweet
        {
            get { return _retweet ?? (_retweet = ImageConverter.Convert(ResourceMap.RRetweetActive)); }
        }

        public BitmapImage RetweetUnActive
        {
            get
            {
                return _retweetUnActive ?? (_retweetUnActive = ImageConverter.Convert(ResourceMap.RRetweetNotActive));
            }
        }

        public BitmapImage RetweetMouseOver
        {
            get
            {
                return _retweetMouseOver ??
                       (_retweetMouseOver = ImageConverter.Convert(ResourceMap.RRetweetActiveMouseOver));
            }
        }

        public BitmapImage RetweetUnActiveMouseOver
        {
            get
            {
                return _retweetUnActiveMouseOver ??
                       (_retweetUnActiveMouseOver = ImageConverter.Convert(ResourceMap.RRetweetNotActiveMouseOver));
            }
        }

        public BitmapImage Reply
        {
            get { return _reply ?? (_reply = ImageConverter.Convert(ResourceMap.RReply)); }
        }

        public BitmapImage ReplyMouseOver
        {
            get { return _replyMouseOver ?? (_replyMouseOver = ImageConverter.Convert(ResourceMap.RReplyMouseOver)); }
        }

        public BitmapImage Delete
        {
            get { return _delete ?? (_delete = ImageConverter.Convert(ResourceMap.RDelete)); }
        }

        public BitmapImage DeleteMouseOver
        {
            get { return _deleteMouseOver ?? (_deleteMouseOver = ImageConverter.Convert(ResourceMap.RDeleteMouseOver)); }
        }

        #endregion

        #region Private Members

        private static BitmapImage _favorite;
        private static BitmapImage _favoriteMouseOver;
        private static BitmapImage _unFavorite;
        private static BitmapImage _unFavoriteMouseOver;
        private static BitmapImage _retweet;
        private static BitmapImage _retweetMouseOver;
        private static BitmapImage _retweetUnActive;
        private static BitmapImage _retweetUnActiveMouseOver;
        private static BitmapImage _reply;
        private static BitmapImage _replyMouseOver;
        private static BitmapImage _delete;
        private static BitmapImage _deleteMouseOver;
        private static TwitterActionImages _instance;

        #endregion
    }
}
