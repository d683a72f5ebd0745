/*
 * Like, UnLike and Delete return void and report a bool through their callback; UserId is
 * read-only.
 */
using System;
using ElleLia.SocialMedia.Facebook.FacebookObjects;

namespace ElleLia.SocialMedia.Facebook
{
    public interface IFacebookCommand
    {
        void Like(FacebookPost post, Action<bool> callBack);
        void UnLike(FacebookPost post, Action<bool> callBack);
        void Delete(FacebookPost post, Action<bool> callBack);
        string UserId { get; }
    }
}
