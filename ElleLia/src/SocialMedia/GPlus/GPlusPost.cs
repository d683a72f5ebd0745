using System.Collections.Generic;

namespace ElleLia.SocialMedia.GPlus
{
    /// <summary>
    /// A Google+ activity in the timeline, with its attached media.
    /// </summary>
    public class GPlusPost : SocialPost
    {
        public GPlusPost()
        {
            Attacments = new List<GPlusAttachment>();
        }

        public string PostUrl { get; set; }

        public string TitlePost { get; set; }

        public List<GPlusAttachment> Attacments { get; private set; }
    }
}
