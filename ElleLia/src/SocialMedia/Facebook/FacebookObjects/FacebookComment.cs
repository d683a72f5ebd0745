using System;

namespace ElleLia.SocialMedia.Facebook.FacebookObjects
 
{
    public class FacebookComment
    {
        public string Id { get; set; }

        public string Message { get; set; }

        public FacebookUser UserCreatedComment { get; set; }

        public DateTime CreatedTime { get; set; }

        public int LikeCount { get; set; }

        //Its map parent tree node with comment at local storage
        public string PostId { get; set; }
    }
}
