/*
 * Helpers for escaping text for LIKE filters and checking a simple e-mail shape.
 */
using System.Text.RegularExpressions;
using System.Text;

namespace ElleLia.Common
{
    public static class StringUtility
    {
        public static string EscapeLikeValue(string valueWithoutWildcards)
        {
            if (string.IsNullOrEmpty(valueWithoutWildcards))
            {
                return string.Empty;
            }

            var sb = new StringBuilder();

            // Wildcard and bracket characters are wrapped in brackets so they match literally, and
            // single quotes are doubled. For example, "50%" becomes "50[%]" and "O'Neil" becomes
            // "O''Neil".
            foreach (var c in valueWithoutWildcards)
            {
                switch (c)
                {
                    case '*':
                    case '%':
                    case '[':
                    case ']':
                        sb.Append("[").Append(c).Append("]");
                        break;
                    case '\'':
                        sb.Append("''");
                        break;
                    default:
                        sb.Append(c);
                        break;
                }
            }

            return sb.ToString();
        }

        public static bool IsValidEmail(string email)
        {
            var isEmail = new Regex(@"^[^\s@]+@[^\s@]+$", RegexOptions.IgnoreCase | RegexOptions.Compiled);

            // The anchored pattern allows only one '@' and no whitespace. For example, "a@b"
            // passes and "a@b@c" fails.
            return isEmail.Matches(email).Count == 1;
        }
    }
}
