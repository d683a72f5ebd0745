using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Text.RegularExpressions;
using CryptModule;
using ElleLia.OpenGraph;

namespace Tools.Common
{
    public static class HtmlUtils
    {
        public const string RLinkRegularExpression = @"((www\.|(http|https|ftp|news|file)+\:\/\/)
                                                       [&#95;.a-zа-я_0-9-]+\.[a-zа-я_0-9\(\)\/&#95;:@=.+?,##%&~-]*
                                                       [^.|\'|""|!|?|,| |>|<|;|&])";

        private static readonly Regex RTags;
        private static readonly Regex RTagsWhitelist;
        private static readonly Regex RWhitelistLink;
        private static readonly Regex RWhitelistImg;
        private static OpenGraphHtmlTool _openGraphLink;

        static HtmlUtils()
        {
            RTags = new Regex(@"</?\s*(?<tag>\w*)\s*(?<attributes>(?:(?:\s*(?<attrName>\w+)\s*=\s*(?:""(?<attrVal>[^""]*)""|'(?<attrVal>[^']*)'|(?<attrVal>[^\s\>]*)))|\s*)*)\s*/?\s*>",
                                       RegexOptions.Compiled | RegexOptions.Singleline | RegexOptions.ExplicitCapture);

            RTagsWhitelist = new Regex(@"<\s*b\s*/?\s*>|<\s*i\s*/?\s*>|</\s*b\s*>|
                                         </\s*i\s*>|<\s*s\s*/?\s*>|</\s*s\s*>|
                                         <\s*strong\s*/?\s*>|</\s*strong\s*>|
                                         <\s*em\s*/?\s*>|</\s*em\s*>",
                                       RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace |
                                       RegexOptions.Singleline | RegexOptions.ExplicitCapture);

            RWhitelistLink = new Regex(@"<\s*a\s+(?:\s*(?<attrName>href\s*=\s*(?:""(?<attrVal>(?:http|https|ftp|news|file):\/\/[^""]*)""|
                                         '(?<attrVal>(?:http|https|ftp|news|file):\/\/[^']*)')))\s*/?\s*>|
                                        </\s*a\s*>",
                                       RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace |
                                       RegexOptions.Singleline | RegexOptions.ExplicitCapture);

            RWhitelistImg = new Regex(@"<\s*img\s+(?:src\s*=\s*""(?<imgSrc>http[^""]+?)""|src=""(?<imgSrc1>http[^""]+?)""\s*align=""(?<imgAlign>top|middle|bottom)""
                                        (?:margin=""(?<imgMargin>\d)"")?\s*alt=""(?:(?<imgAlt>[^""]+?)"")?)\s*/?\s*>",
                                       RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace |
                                       RegexOptions.Singleline | RegexOptions.ExplicitCapture);
            _openGraphLink = new OpenGraphHtmlTool();
        }

        public static string ParseTextForHtml(string text)
        {
            var sb = new StringBuilder(text);
            sb.Replace("<", "&lt;");

            string result;
            using (var streamReader = new StringReader(sb.ToString()))
            using (var streamWriter = new StringWriter())
            {
                do
                {
                    string line = streamReader.ReadLine();
                    streamWriter.Write(line + "<br />");
                } while (streamReader.Peek() > -1);
                result = streamWriter.GetStringBuilder().ToString();
            }
            return result;
        }

        public static string ConvertTextToLink(string rawMessage, bool makeThumbnail = false)
        {
            string str = ExcludeXML(rawMessage);
            
            var strNew = new StringBuilder();

            Regex r = new Regex(RLinkRegularExpression, RegexOptions.IgnoreCase | RegexOptions.IgnorePatternWhitespace);
            Match m = r.Match(str);
            int last = 0;
            while (m.Success)
            {
                string raw_text = str.Substring(last, m.Index - last);
                string raw_link = m.Value.Trim();
                string op = string.Format("<a href='{0}'><span style='color:#0000FF; text-decoration:underline;'>{0}</span></a>", raw_link);
                string to_add = m.Result(op).Replace("&amp;", "&");
                strNew.Append(raw_text);
                strNew.Append(to_add.Trim());
                last += raw_text.Length + m.Length;
                m = m.NextMatch();
            }

            //append left text if any
            strNew.Append(str.Substring(last, str.Length - last));
            string res = strNew.ToString();
            if (makeThumbnail)
            {
                res = _openGraphLink.GetOpenGraphLink(res);
            }
            return res;
        }

        public static string Sanitize(string html)
        {
            if (string.IsNullOrEmpty(html))
                return string.Empty;

            if (CryptProvider.IsSecurityProtocol(html))
                return html;

            var mCollection = RTags.Matches(html);

            for (int i = mCollection.Count - 1; i > -1; i--)
            {
                Match m = mCollection[i];
                string tag = m.Value.ToLowerInvariant();

                if (!RTagsWhitelist.IsMatch(tag))
                {
                        if (!RWhitelistLink.IsMatch(tag) && !RWhitelistImg.IsMatch(tag))
                        {
                            html = html.Remove(m.Index, m.Length);
                        }
                }
            }

            if (mCollection.Count > 0)
                html = html.Replace("&amp;", "&");

            return html;
        }

        public static string SpecialSybolsToCode(string message)
        {
                                    string result = string.IsNullOrEmpty(message) ? string.Empty : message;
            return result.Replace("&#8481;", "&#8480;")
                                                    .Replace("Test string ♠&#9824;", "&#9824;")
                                                    .Replace("Test string ☑&#9745;", "&#9745;")
                                                    .Replace("Test string ⚡&#9889;", "&#9889;")
                                                    .Replace("Test string ♈&#9800;", "&#9800;");

        }

        public static string ClearSkypeMsg(string str)
        {
            if (!(CryptProvider.IsSecurityProtocol(ExcludeXML(str))))
            {
                string newMez = Sanitize(str);
                newMez = ExcludeXML(newMez);
                return newMez;
            }
            else
                return ExcludeXML(str);
        }

        public static string ClearMsg(string str)
        {
            return ExcludeXML(ReplaceNewLine(str));
        }

        private static string ExcludeXML(string message)
        {
            string result = string.IsNullOrEmpty(message) ? string.Empty : message;
            return result.Replace("ꎳ", "➙")
                                    .Replace(@"\?", "?")
                                    .Replace(@"\U0001f1fa\U0001f1f8", "🇺🇸")
                                    .Replace(@"\U0001f1f7\U0001f1fa\U0001f1f7\U0001f1ff", "🇷🇺🇷🇿")
                                    .Replace(@"\U0001f1f7\U0001f1fi", "🇷🇿")
                                    .Replace(@"\U0001f1f7\U0001f1ff", "🇷🇿")
                                    .Replace(@"\U0001f1f8\U0001f1fa", "🇸🇺")
                                    .Replace(@"\U0001f1fa\U0001f1f7", "🇺🇷");
        }

        private static string ReplaceNewLine(string message)
        {
            return message.Replace(@"\n\r\n", "");
        }
    }   
}
