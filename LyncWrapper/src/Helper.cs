/*
 * Text helpers for data from the server: removing the sip: scheme from user addresses and turning
 * message bodies that arrive as data URIs into plain text.
 */
using System;
using System.Text.RegularExpressions;
using RestSharp.Extensions.MonoHttp;

namespace LyncWrapper
{
    public static class Helper
    {
        /// <summary>
        /// The (.*?) group is lazy, so each prefix match ends at the first comma in the string, not
        /// the last.
        /// </summary>
        private static readonly Regex _planTextRegex = new Regex("data:text/plain;(charset=)?(.*?),");
        private static readonly Regex _htmlTextRegex = new Regex("data:text/html;(charset=)?(.*?),");
        /// <summary>
        /// The match is lazy and has no Singleline option, so it takes the inner text of the first
        /// span only and does not cross a line break.
        /// </summary>
        private static readonly Regex _htmlMessageRegex = new Regex("<span.*?>(.*?)<\\/span>");

        /// <summary>
        /// Заменяет подпись протокола в имени пользователя
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static string ClearSipURL(string url) {
            if (string.IsNullOrEmpty(url)) {
                return url;
            }

           return url.Replace("sip:", string.Empty);
        }

        /// <summary>
        /// Development message that has been sent from Skype
        /// This funcation moves all prefexis and HMTL tags.
        /// Tags structure:
        /// HTML: 'data:text/html'
        /// PlainText: 'data:text/plain'
        /// <span ..tags..>TEXT</span>
        /// </summary>
        /// <param name="messsage">Message for preparing</param>
        /// <returns>Clear message without tags</returns>
        public static string CleanMessage(string messsage)
        {
            string transfortMessage = messsage;

            if (string.IsNullOrEmpty(messsage))
            {
                return transfortMessage;
            }

            // The plain prefix is checked before the HTML prefix.
            // "data:text/plain;charset=utf-8,Hi%20there" loses its prefix and is URL-decoded to
            // "Hi there"; UrlDecode also turns '+' into a space.
            if (_planTextRegex.IsMatch(transfortMessage))
            {
                transfortMessage = _planTextRegex.Replace(transfortMessage, string.Empty);
                transfortMessage = HttpUtility.UrlDecode(transfortMessage);
                return transfortMessage;
            }
            else if (_htmlTextRegex.IsMatch(transfortMessage))
            {
                transfortMessage = _htmlTextRegex.Replace(transfortMessage, string.Empty);
                transfortMessage = HttpUtility.UrlDecode(transfortMessage);

                // After decoding, only the first span's text is kept. Without any span, the
                // decoded HTML is left as it is.
                Match match = _htmlMessageRegex.Match(transfortMessage);

                if (match.Success)
                {
                    if (match.Groups.Count > 1)
                    {
                        transfortMessage = match.Groups[1].Value;
                    }
                    else
                    {
                        transfortMessage = match.Groups[0].Value;
                    }
                }
            }
            
            // Entity decoding applies to HTML messages and ones without a data prefix, not to plain
            // text; "a &amp; b" becomes "a & b".
            return HttpUtility.HtmlDecode(transfortMessage);
        }
    }
}
