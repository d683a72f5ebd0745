/*
 * A Google+ timeline collection that treats any existing item with the same IdStr, compared
 * exactly, as a duplicate.
 */
using System.Linq;
using PelnoTro.SocialMedia.Infrastructure;
using ElleLia.SocialMedia;

namespace PelnoTro.SocialMedia.GPlus
{
    public class GPlusPostCollection : SocialCollection<ITimeLineContent>
    {
        protected override bool CheckExistID(ITimeLineContent post)
        {
            return this.Any(p => p.IdStr.Equals(post.IdStr));
        }
    }
}
