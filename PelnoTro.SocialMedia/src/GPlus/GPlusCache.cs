/*
 * Caches SocialUser objects by Google+ person id, building one from the Person on first request
 * and returning the same object afterwards. Avatar bytes come from GenericServices.GetImage at
 * creation and again whenever a cached user's Avatar is null. Every lookup and download runs
 * inside one lock.
 */
namespace PelnoTro.SocialMedia.GPlus
{
    using System;
    using System.Collections.Generic;
    using Google.Apis.Plus.v1.Data;
    using PelnoTro.SocialMedia.Infrastructure;
    using ElleLia.SocialMedia;

    public class GPlusCache
    {
        private readonly Dictionary<string, SocialUser> _users;
        private readonly Object _lockUsers;
        public SocialUser GetUser(Person person)
        {
            lock (_lockUsers)
            {
                // A cached entry keeps its first name and profile URL; later Person data is used
                // only for the image URL when the avatar is missing.
                if (_users.ContainsKey(person.Id))
                {
                    SocialUser user = _users[person.Id];
                    if (user.Avatar == null)
                    {
                        user = FillAvatar(user, person.Image.Url);
                    }

                    return user;
                }

                SocialUser newUser = CreateSocialUser(person);
                _users[person.Id] = newUser;

                return newUser;
            }
        }

        private SocialUser CreateSocialUser(Person person)
        {
            SocialUser user = new SocialUser
                {
                    BuddyName = String.Empty,
                    FullName = person.DisplayName,
                    Id = person.Id,
                    ProfileUrl = person.Url
                };
            return FillAvatar(user, person.Image.Url);
        }

        /// <summary>
        /// Sets the avatar on the instance passed in and returns that same instance, so the cached
        /// entry gets the new avatar.
        /// </summary>
        private SocialUser FillAvatar(SocialUser socialUser, String imageUrl)
        {
            Byte[] avatar = GenericServices.GetImage(imageUrl);
            socialUser.Avatar = avatar;
            return socialUser;
        }

        public GPlusCache()
        {
            _users = new Dictionary<string, SocialUser>();
            _lockUsers = new Object();
        }
    }
}
