/*
 * A social collection of timeline posts in which a post counts as already present when any stored
 * post has the same Id.
 */
using ElleLia.SocialMedia;
using System.Linq;

namespace PelnoTro.SocialMedia.Twitter
{
    public class TwitterPostCollection : Infrastructure.SocialCollection<ITimeLineContent>
    {
        protected override bool CheckExistID(ITimeLineContent post) => this.Any(p => p.Id == post.Id);
    }
}
