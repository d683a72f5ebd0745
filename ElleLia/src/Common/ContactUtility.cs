/*
 * Removes separator characters from the local part of an address while keeping the text after the
 * first '@' unchanged, and decides whether a buddy address counts as being in an account's domain.
 * Both public paths split the value at '@' with GetAddressAndDomain. The stripping path then
 * rejoins the parts with GetAddressWithDomain, which adds no '@' when the domain is empty.
 */
using System;
using System.Collections.Generic;

using System.Linq;
using System.Text;
using ElleLia.Enums;

namespace ElleLia.Common
{
    public static class ContactUtility
    {
        /// <summary>
        /// Space, hyphen and parentheses, which the one-argument overload removes.
        /// </summary>
        public const string IllegalSymbols = " -()";

        public static string GetAdressWithoutIllegalSymbols(string trimString)
        {
            return GetAdressWithoutIllegalSymbols(IllegalSymbols, trimString);
        }

        public static string GetAdressWithoutIllegalSymbols(IEnumerable<char> trimChars, string trimString)
        {
            var address = trimString;
            string domain;
            // Splitting first keeps the domain out of the removal, so "(555) 12-3@a-b.com" becomes
            // "555123@a-b.com".
            GetAddressAndDomain(ref address, out domain);
            var stringBuilder = new StringBuilder(address);

            foreach (var trimChar in trimChars)
            {
                stringBuilder.Replace(trimChar.ToString(), string.Empty);
            }

            address = stringBuilder.ToString();
            return GetAddressWithDomain(address, domain);
        }

        /// <summary>
        /// Returns true when the value has no '@' or when XmppDomainNames.IsGoogle(accountDomain)
        /// is true. Otherwise it matches the domains ignoring case, but never counts the
        /// "phone.vendor.example" domain as a match. Failing that, it returns true only when the
        /// local part and accountName share one of the two listed prefixes.
        /// </summary>
        public static bool IsBuddyAndAccountInSameDomain(string buddyValue, string accountDomain, string accountName)
        {
            string buddyDomain = string.Empty;
            var buddyAddress = buddyValue;
            if (buddyValue.Contains("@") && 
                !XmppDomainNames.IsGoogle(accountDomain)) //special Google Domain
            {
                GetAddressAndDomain(ref buddyAddress, out buddyDomain);
                if (!buddyDomain.Equals("phone.vendor.example", StringComparison.CurrentCultureIgnoreCase) && buddyDomain.Equals(accountDomain, StringComparison.CurrentCultureIgnoreCase))
                    return true;
                else
                {
                    if (buddyAddress.StartsWith("0006") && accountName.StartsWith("0006"))
                        return true;
                    if (buddyAddress.StartsWith("2318") && accountName.StartsWith("2318"))
                        return true;
                }
                return false;
            } else
              return true;
        }

        private static void GetAddressAndDomain(ref string trimString, out string domain)
        {
            var trimIndex = trimString.IndexOf('@');
            if (trimIndex != -1)
            {
                // Everything after the first '@' becomes the domain, so "a@b@c" gives "b@c" as the
                // domain and "a" as the address.
                domain = trimString.Substring(trimIndex + 1, trimString.Length - trimIndex - 1);
                trimString = trimString.Substring(0, trimIndex);
            }
            else
            {
                domain = string.Empty;
            }
        }

        private static string GetAddressWithDomain(string address, string domain)
        {
            if (!string.IsNullOrEmpty(domain))
            {
                return string.Format("{0}@{1}", address, domain);
            }
            else
            {
                return address;
            }
        }
    }
}
