/*
 * Normalizes contact addresses and compares a buddy's domain with an account's domain. Both public
 * methods split a value at its first '@' through GetAddressAndDomain and work only on the part
 * before it. GetAddressWithDomain then rejoins the domain, if there is one.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace IntegrationHelpers
{
  public static class ContactUtility
  {
    public const string IllegalSymbols = " -()";

    public static string GetAdressWithoutIllegalSymbols(string trimString)
    {
      return GetAdressWithoutIllegalSymbols(IllegalSymbols, trimString);
    }

    /// <summary>
    /// Removes every given character from the address part only and leaves the domain untouched.
    /// Example with " -()": "(0) 12-3@sip" splits into "(0) 12-3" and "sip". The address part
    /// becomes "0123", and the result is "0123@sip".
    /// </summary>
    public static string GetAdressWithoutIllegalSymbols(IEnumerable<char> trimChars, string trimString)
    {
      var address = trimString;
      string domain;
      GetAddressAndDomain(ref address, out domain);

      var sb = new StringBuilder(address);
      foreach (var chr in trimChars)
      {
        sb.Replace(new string(chr, 1), string.Empty);
      }

      address = sb.ToString();
      return GetAddressWithDomain(address, domain);
    }
    
    /// <summary>
    /// Returns true when the buddy has no '@' or the account domain is a Google one. It also
    /// returns true when the buddy domain equals the account domain ignoring case and is not the
    /// single excluded domain. Finally, it returns true when the address part and the account name
    /// both start with the same one of two fixed prefixes. Otherwise it returns false.
    /// </summary>
    public static bool IsBuddyAndAccountInSameDomain(string buddyValue, string accountDomain, string accountName)
    {
      string buddyDomain = string.Empty;
      string address = buddyValue;

      if (!buddyValue.Contains("@") || ElleLia.Common.XmppDomainNames.IsGoogle(accountDomain))
      {
        return true;
      }

      GetAddressAndDomain(ref address, out buddyDomain);
      if (!buddyDomain.Equals("phone.ralrelix.ch", StringComparison.CurrentCultureIgnoreCase) && buddyDomain.Equals(accountDomain, StringComparison.CurrentCultureIgnoreCase))
      {
        return true;
      }

      if (address.StartsWith("0006") && accountName.StartsWith("0006"))
      {
        return true;
      }

      if (address.StartsWith("2318") && accountName.StartsWith("2318"))
      {
        return true;
      }

      return false;
    }
    
    private static void GetAddressAndDomain(ref string trimString, out string domain)
    {
      // With no '@' the input stays as it is and the domain is empty. A trailing '@' also yields
      // an empty domain, so GetAddressWithDomain drops the '@', turning "a@" into "a".
      var atIndex = trimString.IndexOf('@');
      if (atIndex != -1)
      {
        domain = trimString.Substring(atIndex + 1, trimString.Length - atIndex - 1);
        trimString = trimString.Substring(0, atIndex);
      }
      else
      {
        domain = string.Empty;
      }
    }

    private static string GetAddressWithDomain(string address, string domain)
    {
      return !string.IsNullOrEmpty(domain) ? string.Format("{0}@{1}", address, domain) : address;
    }
  }
}
