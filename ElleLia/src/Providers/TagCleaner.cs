/*
 * Removes protocol-specific markup from a message in place, chosen by buddy type: AIM loses its
 * BODY tags, while ICQ has a whole-message BODY wrapper and FONT elements replaced by their inner
 * text.
 */
using System;
using System.Text.RegularExpressions;
using ElleLia.Enums;

namespace ElleLia.Providers
{
    public static class TagCleaner
    {
        private const string RBodyTagPattern = "<(\\/?)(BODY)>";
        private const string RFontTagPattern = "<FONT.*?>(.*?)<\\\\/FONT>";

        /// <summary>
        /// These run in order, so "&lt;BODY&gt;&lt;FONT x&gt;hi&lt;/FONT&gt;&lt;/BODY&gt;" first
        /// loses its BODY wrapper and then becomes "hi"; the anchored BODY pattern matches only a
        /// single-line message.
        /// </summary>
        private static Regex[] _regexArray = {
                                                 new Regex("^<BODY>(.*?)<\\/BODY>$"),
                                                 new Regex("<FONT.*?>(.*?)<\\/FONT>"),
                                             };

        public static void ClearProtocolUniqueTags(BuddyType buddyType, ref string message)
        {
            Regex regex;
            // Any other buddy type leaves the message unchanged.
            switch (buddyType)
            {
                case BuddyType.AIM:
                    regex = new Regex(RBodyTagPattern, RegexOptions.None);
                    if (regex.Match(message).Success)
                    {
                        message = regex.Replace(message, string.Empty);
                    }
                    break;
                case BuddyType.ICQ:
                    foreach (var r in _regexArray)
                    {
                        var match = r.Match(message);
                        if (match.Success)
                        {
                            message = r.Replace(message, TextNormalization);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns the first group, which is the inner text of the matched element.
        /// </summary>
        private static string TextNormalization(Match match)
        {
            if (match.Groups.Count > 1)
            {
                return match.Groups[1].Value;
            }
            return match.Value;
        }
    }
}
