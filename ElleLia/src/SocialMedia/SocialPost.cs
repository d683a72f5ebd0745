namespace ElleLia.SocialMedia
{
    /// <summary>
    /// A post of a social network shown in the timeline.
    /// </summary>
    public class SocialPost : TimeLineContent
    {
        public SocialUser User { get; set; }

        public string Text { get; set; }

        public override string RawText
        {
            get { return Text; }
        }

        public override bool AlwaysVisible
        {
            get { return false; }
        }

        public override string DisplayName
        {
            get { return User != null ? User.FullName : string.Empty; }
        }
    }

    public class SocialPostEventArgs : System.EventArgs
    {
        public SocialPostEventArgs(SocialPost post)
        {
            Post = post;
        }

        public SocialPost Post { get; private set; }
    }
}
