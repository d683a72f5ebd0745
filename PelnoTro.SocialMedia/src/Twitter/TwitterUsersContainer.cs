/*
 * Caches SocialUser objects keyed by screen name. Each one is built from a LinqToTwitter User on
 * first request, and its avatar image is downloaded at that time. GetUser runs entirely under one
 * lock, so lookup, creation and avatar retries, including the image downloads, happen for one
 * caller at a time.
 */
using LinqToTwitter;
using ElleLia.SocialMedia;
using System.Collections.Generic;

namespace PelnoTro.SocialMedia.Twitter
{
    public class TwitterUsersContainer
    {
        //UserName | SocialUser
        private readonly Dictionary<string, SocialUser> _users;
        private readonly object _lockUsers;

        public SocialUser GetUser(User libraryUser)
        {
            lock (_lockUsers)
            {
                // A cached entry keeps the name and id from when it was created; later calls can
                // only fill in a missing avatar.
                if (_users.ContainsKey(libraryUser.Identifier.ScreenName))
                {
                    var find = _users[libraryUser.Identifier.ScreenName];
                    // A cached user whose avatar is still null gets another download attempt on
                    // every request.
                    if (find.Avatar == null)
                    {
                        find = FillAvatar(find, libraryUser.ProfileImageUrl);
                    }
                    return find;
                }

                var createdUser = CreateSocialUser(libraryUser);
                // Stored under the same screen name used for the lookup, so a later request for
                // this user finds the entry.
                _users[libraryUser.Identifier.ScreenName] = createdUser;
                return createdUser;
            }
        }

        SocialUser CreateSocialUser(User libraryUser)
        {
            var socialUser = new SocialUser
            {
                BuddyName = libraryUser.Identifier.ScreenName,
                FullName = libraryUser.Name,
                Id = libraryUser.Identifier.UserID
            };
            return FillAvatar(socialUser, libraryUser.ProfileImageUrl);
        }

        SocialUser FillAvatar(SocialUser socialUser, string imageUrl)
        {
            byte[] avatar = Infrastructure.GenericServices.GetImage(imageUrl);
            socialUser.Avatar = avatar;
            return socialUser;
        }

        public TwitterUsersContainer()
        {
            _users = new Dictionary<string, SocialUser>();
            _lockUsers = new object();
        }
    }
}
