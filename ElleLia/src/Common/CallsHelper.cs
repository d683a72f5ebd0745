/*
 * Checks call targets. A target without '@' is accepted as a plain number, and one with '@' must
 * be a single name@domain pair.
 */
using System.Text.RegularExpressions;
using System.Linq;

namespace ElleLia.Common
{
    public static class CallsHelper
    {
        private const int RLengthPhoneNumber = 7;

        public static bool IsValidNumber(string number)
        {
            var result = false;

            var regex = new Regex(@"^(?<name>\S+)@(?<domain>\S+)", RegexOptions.IgnoreCase | RegexOptions.Compiled);

            if (number.Contains("@"))
            {
                if (regex.IsMatch(number))
                {
                    result = true;

                    var splitedStrings = number.Split('@');

                    if ((splitedStrings.Count() > 2))
                    {
                        result = false;
                    }
                }
            }
            else
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Only tests for the presence of '@', without validating either part.
        /// </summary>
        public static bool NumberHasDomain(string number)
        {
            return number.IndexOf("@") > -1;
        }

        // Length phone number
        public static int LengthPhoneNumber
        {
            get
            {
                return RLengthPhoneNumber;
            }
        }

    }
}
