/*
 * A like count, whether the user liked, and the liking users. Users is null until assigned, and
 * Count is not taken from it.
 */
using System.Collections.Generic;

namespace ElleLia.SocialMedia.Facebook.FacebookObjects
{
    public class FacebookLikes
    {
        public int Count { get; set; }

        public bool UserLiked { get; set; }

        public List<FacebookUser> Users { get; set; }

        public FacebookLikes() { }
    }
}
