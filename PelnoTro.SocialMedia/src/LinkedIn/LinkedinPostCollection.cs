/*
 * Counts a timeline item as already present when an existing item has both an equal Id and an
 * equal IdStr.
 */
using PelnoTro.SocialMedia.Infrastructure;
using ElleLia.SocialMedia;
using System.Linq;

namespace PelnoTro.SocialMedia.LinkedIn
{
    public class LinkedinPostCollection : SocialCollection<ITimeLineContent>
    {
        protected override bool CheckExistID(ITimeLineContent post)
        {
            return this.Any(p => p.Id.Equals(post.Id) && p.IdStr.Equals(post.IdStr));
        }
    }
}
