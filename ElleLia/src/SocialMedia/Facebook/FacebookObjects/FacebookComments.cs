/*
 * A list of comments with a separate count. The list is null until assigned, and Count is not
 * derived from it.
 */
using System.Collections.Generic;

namespace ElleLia.SocialMedia.Facebook.FacebookObjects
{
    public class FacebookComments
    {
        public List<FacebookComment> Comments { get; set; }

        public int Count { get; set; }

        public FacebookComments() { }
    }
}
