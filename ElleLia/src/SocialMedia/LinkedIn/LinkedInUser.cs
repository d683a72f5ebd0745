namespace ElleLia.SocialMedia.LinkedIn
{
    /// <summary>
    /// A LinkedIn member as the timeline parser reads it; the full name joins first and last name.
    /// </summary>
    public class LinkedInUser : SocialUser
    {
        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Headline { get; set; }

        public override string FullName
        {
            get { return string.Format("{0} {1}", FirstName, LastName).Trim(); }
            set { }
        }
    }
}
