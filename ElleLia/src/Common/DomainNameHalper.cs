/*
 * Validates user-entered URLs, domain names and e-mail addresses. Null or empty input is rejected
 * before any check runs.
 */
using System.Text.RegularExpressions;

namespace ElleLia.Common
{
    public static class DomainNameHalper
    {
        // set illegal symbols
        private const string RillegalSymbols = @",?*+@#$%^=~|""";

        // set fr validate url
        private const string RillegalUrlPattern = @"^(ht|f)tp(s?)\:\/\/[0-9a-zA-Z]([-.\w]*[0-9a-zA-Z])*(:[0-9]*)*(\/?)([a-zA-Z0-9\-\.\?\,\'\/\\\+&;%\$#_=]*)?$";

        private const string RillegalEmailPattern = @"^(?(\"")(\"".+?\""@)|(([0-9a-zA-Z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[0-9a-zA-Z])@))(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9a-zA-Z][-\w]*[0-9a-zA-Z]\.)+[a-zA-Z]{2,6}))$";

        // iil symbols list
        private static readonly char[] RillegalCharsSymbols;

        /// <summary>
        /// Converts the illegal symbol string once into the char array that IndexOfAny needs.
        /// </summary>
        static DomainNameHalper()
        {
            RillegalCharsSymbols = RillegalSymbols.ToCharArray();
        }

        public static bool IsValidUrl(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return false;
            }

            // Accepts http, https, ftp and ftps URLs with an alphanumeric host, an optional port
            // and an optional path.
            var result = Regex.IsMatch(url, RillegalUrlPattern);
            return result;
        }

        public static bool IsValidDomainName(string domainName)
        {
            if (string.IsNullOrEmpty(domainName))
            {
                return false;
            }

            // A domain is rejected if it contains any single illegal symbol. For example,
            // "example.com" passes and "a,b.com" fails.
            return domainName.IndexOfAny(RillegalCharsSymbols) == -1;
        }

        public static bool IsValidEmail(string email)
        {
            if (string.IsNullOrEmpty(email))
            {
                return false;
            }

            // The local part is either quoted or dotted with no doubled dots. The domain is either
            // a bracketed IPv4 literal or labels ending in a 2 to 6 letter top-level part.
            return Regex.IsMatch(email, RillegalEmailPattern);
        }
    }
}
