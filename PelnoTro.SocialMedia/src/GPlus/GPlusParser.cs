/*
 * Turns a Google+ activity and its author into a SocialPost. The author comes from a GPlusCache
 * that the parser keeps for its lifetime, and the id, dates, URL and title are copied across. Text
 * and attachments are then built from the activity object. Post text passes through Sanitize,
 * which rewrites links, turns break tags into newlines, strips script, style and pre blocks, and
 * decodes HTML entities last. A failure while building text or attachments is logged and yields
 * null rather than a partial post, so callers must check for null.
 */
using System;
using System.Text.RegularExpressions;
using System.Web;
using Google.Apis.Plus.v1.Data;
using NLog;
using ElleLia.SocialMedia;
using ElleLia.SocialMedia.GPlus;

namespace PelnoTro.SocialMedia.GPlus
{
    public class GPlusParser
    {
        private readonly GPlusCache _cache;

        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Matches &lt;br&gt;, &lt;br/&gt; and &lt;br /&gt; in any case; Sanitize replaces each
        /// with Environment.NewLine.
        /// </summary>
        private static readonly Regex RBreakLine = new Regex("<br */*>",
       RegexOptions.IgnoreCase | RegexOptions.Compiled);

        /// <summary>
        /// Captures the href and the link text; Sanitize puts the href in place of the text, so
        /// &lt;a href="u"&gt;more&lt;/a&gt; becomes &lt;a href="u"&gt;u&lt;/a&gt;.
        /// </summary>
        private static readonly Regex RLinkSubst = new Regex("<a href=\"([^\"]+)\">(.+?)</a>",
           RegexOptions.IgnoreCase | RegexOptions.Compiled);

        /// <summary>
        /// Singleline lets .+? span line breaks, so a multi-line script, style or pre block is
        /// removed with its contents; the lazy match ends at the first closing tag of any of the
        /// three.
        /// </summary>
        private static readonly Regex RSimpleTags = new Regex("<(script|style|pre)[^>]*>.+?</(script|style|pre)>",
            RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline);

        public GPlusParser()
        {
            _cache = new GPlusCache();
        }

        public SocialPost Parse(Activity activity, Person person)
        {
            SocialUser user = _cache.GetUser(person);
            DateTime date = Convert.ToDateTime(activity.Updated);
            var post = new GPlusPost {IdStr = activity.Id, User = user, Date = date, DateUtc = date.ToUniversalTime(), PostUrl = activity.Url, TitlePost = activity.Title};
            // Only this block is guarded: a failure in the cache lookup or date conversion above
            // reaches the caller instead of producing null.
            try
            {
                if (activity.Object != null && activity.Object.Attachments != null)
                {

                    //Stop parse activity.Object.Title if the content matches with the title
                    if (activity.Object.Content != null && !activity.Object.Content.Equals(activity.Title))
                    {
                        post.Text = Sanitize(activity.Object.Content);
                    }
                    else
                    {
                        post.Text = string.Empty;
                    }

                    // Types are compared case-insensitively and match different strings, so each
                    // attachment adds at most one entry; unknown types are skipped.
                    foreach (Activity.ObjectData.AttachmentsData attachmentse in activity.Object.Attachments)
                    {
                        //Image
                        if (attachmentse.ObjectType.Equals("photo", StringComparison.OrdinalIgnoreCase))
                        {
                            GPlusAttachment image = new GPlusAttachment(attachmentse.Image.Url, attachmentse.Image.Width ?? 0, attachmentse.Image.Height ?? 0, AttachmentType.Photo);
                            post.Attacments.Add(image);
                        }

                        //Article
                        if (attachmentse.ObjectType.Equals("article", StringComparison.OrdinalIgnoreCase))
                        {
                            // An article replaces the text set above with its own sanitized
                            // content; with several articles the last one wins.
                            post.Text = Sanitize(attachmentse.Content);
                            GPlusAttachment image = new GPlusAttachment(attachmentse.Url, 0, 0, AttachmentType.Article);
                            image.DisplayName = attachmentse.DisplayName;
                            post.Attacments.Add(image);
                        }

                        //Video
                        if (attachmentse.ObjectType.Equals("video", StringComparison.OrdinalIgnoreCase))
                        { 
                            var video = new GPlusAttachment(attachmentse.Url, 0, 0, AttachmentType.Video);
                            video.DisplayName = attachmentse.DisplayName;
                            post.Attacments.Add(video);
                        }

                        if (attachmentse.ObjectType.Equals("review", StringComparison.OrdinalIgnoreCase))
                        {
                            // A review takes its URL and display name from the activity object,
                            // not the attachment, and clears the post text so the content shows
                            // only as the attachment name.
                            var video = new GPlusAttachment(activity.Object.Url, 0, 0, AttachmentType.Review);
                            video.DisplayName = activity.Object.Content;
                            post.Text = string.Empty;
                            post.Attacments.Add(video);
                        }

                        //Album
                        if (attachmentse.ObjectType.Equals("album", StringComparison.OrdinalIgnoreCase))
                        {
                            // Only the first thumbnail stands for the album, with a missing width
                            // or height taken as 0; the album's own link goes in AlbumUrl.
                            GPlusAttachment image = new GPlusAttachment(attachmentse.Thumbnails[0].Image.Url, attachmentse.Thumbnails[0].Image.Width ?? 0, attachmentse.Thumbnails[0].Image.Height ?? 0, AttachmentType.Album);
                            image.DisplayName = attachmentse.DisplayName;
                            image.AlbumUrl = attachmentse.Url;
                            post.Attacments.Add(image);
                        }
                    }
                }
                else
                {
                    //Note: otherwise content of simple post
                    if (activity.Object != null
                        && !string.IsNullOrEmpty(activity.Object.Content))
                    {
                        post.Text = Sanitize(activity.Object.Content);
                    }
                }
            }
            catch (Exception ex)
            {
                RLogger.Error(ex);
                return null;
            }

            return post;
        }

        private string Sanitize(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }

            string sanitized = text;
            // Entities are decoded last, so encoded markup such as &lt;br&gt; ends up as literal
            // text instead of being turned into a newline or stripped.
            sanitized = RLinkSubst.Replace(sanitized, @"<a href=""$1"">$1</a>");
            sanitized = RBreakLine.Replace(sanitized, Environment.NewLine);
            sanitized = RSimpleTags.Replace(sanitized, string.Empty);
            sanitized = HttpUtility.HtmlDecode(sanitized);

            return sanitized;
        }
    }
}
