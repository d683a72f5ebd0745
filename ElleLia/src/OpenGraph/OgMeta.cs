/*
 * Holds the Open Graph metadata of a page as plain strings, with the video properties grouped in a
 * nested OGVideo.
 */
using System;

namespace ElleLia.OpenGraph
{
    public class OgMeta
    {
        public string AppId { get; set; }

        public string SiteName { get; set; }

        public string Locale { get; set; }

        public string Type { get; set; }

        public string Title { get; set; }

        public string Description { get; set; }

        public string Url { get; set; }

        public string Image { get; set; }

        public string Audio { get; set; }

        public OGVideo Video { get; set; }

        public OgMeta()
        {
            // Video is created up front, so its fields can be set without a null check.
            Video = new OGVideo();
        }
    }

    public class OGVideo
    {
        public string Content { get; set; }

        public string Type { get; set; }

        public string Width { get; set; }

        public string Height { get; set; }

        public string Tag { get; set; }

        public string SecureUrl { get; set; }

    }
}
