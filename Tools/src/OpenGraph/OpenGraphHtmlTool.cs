using System;
using System.Collections.Concurrent;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace ElleLia.OpenGraph
{
    /// <summary>
    /// Adds an Open Graph preview (the page's og:image and og:title) after each link of a message.
    /// A page not read yet is fetched in the background; once it is parsed OnParceResponce tells the
    /// callers to build their HTML again, and the next call adds its preview.
    /// </summary>
    public class OpenGraphHtmlTool
    {
        private static readonly Regex RLink = new Regex(@"<a href='(?<url>[^']+)'>.*?</a>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex RMeta = new Regex(@"<meta\s+(?:property|name)\s*=\s*[""']og:(?<name>[\w:]+)[""']\s+content\s*=\s*[""'](?<content>[^""']*)[""']",
                                                        RegexOptions.IgnoreCase);
        private static readonly ConcurrentDictionary<string, OgMeta> RMetas = new ConcurrentDictionary<string, OgMeta>();

        public static event ParceResponceEventHandler OnParceResponce;

        public string GetOpenGraphLink(string html)
        {
            return RLink.Replace(html, m =>
            {
                string url = m.Groups["url"].Value;
                OgMeta meta;
                if (!RMetas.TryGetValue(url, out meta))
                {
                    if (RMetas.TryAdd(url, null))
                        Task.Run(() => Load(url));
                    return m.Value;
                }
                if (meta == null || string.IsNullOrEmpty(meta.Image))
                    return m.Value;
                return string.Format("{0}<br /><a href='{1}'><img src=\"{2}\" alt=\"{3}\" style='max-width:200px;' /></a><br />{3}",
                                     m.Value, url, WebUtility.HtmlEncode(meta.Image), WebUtility.HtmlEncode(meta.Title ?? string.Empty));
            });
        }

        private static void Load(string url)
        {
            try
            {
                string page;
                using (var client = new WebClient())
                {
                    page = client.DownloadString(url.Contains("://") ? url : "http://" + url);
                }
                RMetas[url] = Parse(page);
            }
            catch (Exception)
            {
                return;
            }
            var handler = OnParceResponce;
            if (handler != null)
                handler();
        }

        private static OgMeta Parse(string page)
        {
            var meta = new OgMeta();
            foreach (Match m in RMeta.Matches(page))
            {
                string content = WebUtility.HtmlDecode(m.Groups["content"].Value);
                switch (m.Groups["name"].Value.ToLowerInvariant())
                {
                    case "title": meta.Title = content; break;
                    case "description": meta.Description = content; break;
                    case "url": meta.Url = content; break;
                    case "image": meta.Image = content; break;
                    case "site_name": meta.SiteName = content; break;
                    case "type": meta.Type = content; break;
                }
            }
            return meta;
        }
    }
}
