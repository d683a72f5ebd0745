using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using PelnoTro.UI.Control.TimeLine.ContextMenu;
using NLog;
using ElleLia.Common;

namespace PelnoTro.UI
{
    public static class ParsePost
    {
        #region External Members

        static ParsePost()
        {
            RRegularLink = new Regex(RLinkRegular, RegexOptions.Compiled | RegexOptions.CultureInvariant | RegexOptions.IgnoreCase);
            RLogger = LogManager.GetCurrentClassLogger();
        }
        
        public static List<Inline> ParseMessage(string message)
        {
            var result = new List<Inline>();

            if (string.IsNullOrEmpty(message))
                return result;

            int startIndex = 0;

            try
            {
                var matches = RRegularLink.Matches(message);

                if (matches == null || matches.Count == 0)
                    result.Add(new Run(message));
                else
                {
                    foreach (Match match in matches)
                    {
                        //Первое вхождение не с начала строки
                        if (startIndex < match.Index)
                        {
                            var text = new Run(message.Substring(startIndex, match.Index - startIndex));
                            result.Add(text);

                            //Смещаем начало строки
                            startIndex = (match.Index + match.Length) - 1;
                        }

                        Hyperlink hyperlink = new Hyperlink();
                        string link = message.Substring(match.Index, match.Length);
                        hyperlink.Inlines.Add(new Run(link));

                        hyperlink.Click += (s, o) => OpenLink(link);
                        hyperlink.ContextMenu = new HyperLinkContextMenu(link);

                        result.Add(hyperlink);

                        startIndex = match.Index + match.Length;
                    }

                    if (startIndex < message.Length)
                    {
                        Run text = new Run(message.Substring(startIndex));
                        result.Add(text);
                    }
                }
            }
            catch (Exception e)
            {
                RLogger.Log(LogLevel.Error, e);
            }

            return result;
        }

        #endregion

        #region Private Members

        private static void OpenLink(string link)
        {
            var address = link.StartsWith("www.", StringComparison.OrdinalIgnoreCase) ? "http://" + link : link;

            Uri uri;
            if (!Uri.TryCreate(address, UriKind.Absolute, out uri))
                return;

            if (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps &&
                uri.Scheme != Uri.UriSchemeFtp && uri.Scheme != Uri.UriSchemeNews)
                return;

            Process.Start(uri.AbsoluteUri);
        }

        private const string RLinkRegular = @"(?<url>((www\.|(http|https|ftp|news|file)+\:\/\/)[&#95;.a-zа-я_0-9-]+\.[a-zа-я_0-9\/&#95;:@=.+?,##%&~-]*[^.|\'|""|!|?|,| |>|<|;|&|\(|\)]))";
        private static readonly Regex RRegularLink;
        private static readonly Logger RLogger;

        #endregion
    }
}
