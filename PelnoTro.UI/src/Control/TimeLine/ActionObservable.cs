using System;
using ElleLia.SocialMedia;

namespace PelnoTro.UI.Control.TimeLine
{
    public static class ActionObservable
    {
        public static event EventHandler<ActionEventArgs> Favorited;

        public static event EventHandler<ActionEventArgs> UnFavorited;

        public static event EventHandler<ActionEventArgs> Retweeted;

        public static void FavoriteChanged(object obj, ITimeLineContent post)
        {
            if (Favorited != null) Favorited(obj, new ActionEventArgs(post));
        }

        public static void UnFavoritedChanged(object obj, ITimeLineContent post)
        {
            if (UnFavorited != null) UnFavorited(obj, new ActionEventArgs(post));
        }

        public static void RetweetChanged(object obj, ITimeLineContent post)
        {
            if (Retweeted != null) Retweeted(obj, new ActionEventArgs(post));
        }
    }
}
