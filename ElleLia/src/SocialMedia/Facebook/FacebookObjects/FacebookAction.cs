/*
 * A name and link pair, both null until set.
 */
namespace ElleLia.SocialMedia.Facebook.FacebookObjects
{
    public class FacebookAction
    {
        public string Name { get; set; }

        public string Link { get; set; }

        public FacebookAction() { }
    }
}
