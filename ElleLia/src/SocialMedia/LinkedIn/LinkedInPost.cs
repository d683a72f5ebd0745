using System;
using System.Collections.Generic;

namespace ElleLia.SocialMedia.LinkedIn
{
    /// <summary>
    /// One LinkedIn network update; Timestamp is the update's time in milliseconds since 1970 (UTC).
    /// </summary>
    public class LinkedInPost : SocialPost
    {
        private long _timestamp;

        public long Timestamp
        {
            get { return _timestamp; }
            set
            {
                _timestamp = value;
                DateUtc = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(value);
                Date = DateUtc.ToLocalTime();
            }
        }

        public bool IsCommentable { get; set; }

        public bool IsLikable { get; set; }

        public bool IsLiked { get; set; }

        public int NumLikes { get; set; }
    }

    public class LinkedInStatUpdate : LinkedInPost
    {
        public string CurrentStatus
        {
            get { return Text; }
            set { Text = value; }
        }
    }

    public class LinkedInSharUpdate : LinkedInPost
    {
        public string Title { get; set; }

        public string SubmittedUrl { get; set; }

        public string SubmittedImageUrl { get; set; }
    }

    public class LinkedInConnUpdate : LinkedInPost
    {
        public IList<LinkedInUser> Connections { get; set; }
    }

    public class LinkedInNconUpdate : LinkedInPost
    {
    }

    public class LinkedInCcemUpdate : LinkedInPost
    {
    }

    public class LinkedInAppUpdate : LinkedInPost
    {
    }

    public class LinkedInGroupUpdate : LinkedInPost
    {
        public IList<LinkedInMemberGroup> Groups { get; set; }
    }

    public class LinkedInMemberGroup
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public string ProfileUrl { get; set; }
    }

    public class LinkedInProfilePicUpdate : LinkedInPost
    {
        public const string TYPE = "PICU";

        public string PictureUrl { get; set; }
    }

    public class LinkedInProfileUpdate : LinkedInPost
    {
        public const string TYPE = "PROF";

        public string UpdateName { get; set; }

        public IEnumerable<string> UpdatetedItems { get; set; }
    }

    public class LinkedInRecommendationUpdate : LinkedInPost
    {
        public bool IsGiven { get; set; }

        public List<LinkedInRecommendation> Recommendations { get; set; }
    }

    public class LinkedInRecommendation
    {
        public string Id { get; set; }

        public string Type { get; set; }

        public LinkedInUser Recommendee { get; set; }

        public string Snippet { get; set; }

        public string WebUrl { get; set; }
    }

    public class LinkedInJobUpdate : LinkedInPost
    {
        public LinkedInJob Job { get; set; }
    }

    public class LinkedInJob
    {
        public string Id { get; set; }

        public string Company { get; set; }

        public string Position { get; set; }
    }

    public class LinkedInStartFollowingUpdate : LinkedInPost
    {
        public string Company { get; set; }
    }
}
