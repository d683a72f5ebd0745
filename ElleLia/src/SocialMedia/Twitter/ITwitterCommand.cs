/*
 * Extends ISocialCommand with retweet and favorite actions that report a bool through a callback,
 * plus IsFavorite and IsRetwitted checks that return a bool directly.
 */
using System;

namespace ElleLia.SocialMedia.Twitter
{
    public interface ITwitterCommand : ISocialCommand
    {
        void Retweet(SocialPost post, Action<bool> callback);
        void Favorite(SocialPost post, Action<bool> callback);
        void UnFavorite(SocialPost post, Action<bool> callback);
        bool IsFavorite(SocialPost post);
        bool IsRetwitted(SocialPost post);

        string AccountDisplayName();
        string AccountID { get; }
    }
}
