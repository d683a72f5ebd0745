/*
 * Twitter session contract: Login takes an AccessToken and Logout takes none. Posting, retweeting,
 * deleting and favoriting report a bool through a callback. Timeline additions and deletions,
 * SendPostToGroupwise forwarding and connection status arrive as events. Retweet and DeleteTweet
 * identify tweets by string id, while Favorite and Unfavorite take a SocialPost. ChatManager
 * exposes the direct-message side.
 */
using System;
using ElleLia.Common;
using ElleLia.SocialMedia.DataTransferObjects;
using ElleLia.SocialMedia.EventArguments;

namespace ElleLia.SocialMedia.Twitter
{
    public interface ITwitterManager
    {
        string ServiceDescription { get; }

        event EventHandler<SocialPostEventArgs> OnTimeLineEvent;

        event EventHandler<EventArgs<long>> OnDeleteFromTimeLineEvent;

        event EventHandler<SynchTwitterGroupWiseArgs> OnSendToGroupwiseEvent;

        event EventHandler<TwitterStatusEventArgs> OnConnectionStatusChanged;

        bool CanAcceptDirectMessage(string screenName);
        void PostToSocialNetwork(string tweet, SocialPostParameters additionalParams, Action<bool> callback);
        void Retweet(string tweetId, Action<bool> callback);
        void DeleteTweet(string tweetId, Action<bool> callback);
        void RefreshTimeline();

        void Favorite(SocialPost tweet, Action<bool> callback);

        void Unfavorite(SocialPost tweet, Action<bool> callback);

        /// <summary>
        /// Takes a TwitterPostDTO, unlike ISocialCommand.SendToGroupWise, which takes a SocialPost.
        /// </summary>
        void SendPostToGroupwise(TwitterPostDTO postInfo);

        string Username { get; }
        string DisplayName { get; }
        string UserId { get; }
        bool Connected { get; }
        ITwitterChatManager ChatManager { get; }

        void Login(AccessToken token);

        void Logout();

        void GetMessages(Action<int, int> callback);
    }
}
