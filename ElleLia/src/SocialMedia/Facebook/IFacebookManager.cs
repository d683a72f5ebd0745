/*
 * Session contract: Login takes an auth token string, and status changes, error messages, invalid
 * tokens and new timeline posts arrive as events. GetMessages reports two integers through its
 * callback, and Refresh takes no arguments.
 */
using System;
using ElleLia.Common;
using ElleLia.SocialMedia.Facebook.FacebookObjects;

namespace ElleLia.SocialMedia.Facebook
{
    public interface IFacebookManager
    {
        string UserId { get; }
        string Username { get; }
        string DisplayName { get; }
        bool Connected { get; }
        string ServiceDescription { get; }

        event EventHandler OnInvalidToken;

        event EventHandler<EventArgs<string>> OnErrorMessage;
        
        event EventHandler<EventArgs<string>> OnConnectionStatusChanged;
        
        void Login(string authToken);
        void Logout();

        void GetMessages(Action<int, int> callback);
        void Refresh();
        event EventHandler<EventArgs<FacebookPost>> OnTimeLineEvent;
    }
}
