/*
 * Records one attached media item. The four-argument constructor fixes its address, pixel size and
 * kind, while album address and display name stay settable afterwards.
 */
using System;

namespace ElleLia.SocialMedia.GPlus
{
    public class GPlusAttachment
    {
        public long Width { get; private set; }
        public long Height { get; private set; }
        public string Url { get; private set; }
        public AttachmentType Type { get; private set; }
        public string AlbumUrl { get; set; }
        public string DisplayName { get; set; }
        /// <summary>
        /// Leaves Url null and both sizes zero; only Type is set, to Unknown.
        /// </summary>
        public GPlusAttachment()
        {
            Type = AttachmentType.Unknown;
        }
        public GPlusAttachment(string url,long width, long height, AttachmentType type)
        {
            Width = width;
            Height = height;
            Url = url;
            Type = type;
        }
    }
}
