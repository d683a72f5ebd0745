/*
 * Classifies an XMPP account domain against known public services. Each check returns false for
 * null or empty input and true for an exact match ignoring case or a domain ending with the
 * service's domain. IsSimpleXmpp is true when the Facebook, Google and VK checks all fail, so it
 * returns true for null or empty input.
 */
using System;

namespace IntegrationHelpers
{
  public static class XmppDomainNames
  {
    private const string RFacebookDomain = "chat.facebook.com";
    public static bool IsFacebook(string domain)
    {
      var result = !string.IsNullOrEmpty(domain) &&
            (RFacebookDomain.Equals(domain, StringComparison.CurrentCultureIgnoreCase) || domain.EndsWith(RFacebookDomain));

      return result;
    }

    private const string RGoogleTalkDomain = "gmail.com";
    public static bool IsGoogleTalk(string domain)
    {
      return !string.IsNullOrEmpty(domain) &&
            (RGoogleTalkDomain.Equals(domain, StringComparison.CurrentCultureIgnoreCase) || domain.EndsWith(RGoogleTalkDomain));
    }

    private const string RGooglePlus = "public.talk.google.com";
    public static bool IsGooglePlus(string domain)
    {
      return !string.IsNullOrEmpty(domain) &&
            (RGooglePlus.Equals(domain, StringComparison.CurrentCultureIgnoreCase) || domain.EndsWith(RGooglePlus));
    }

    /// <summary>
    /// ContactUtility uses this to treat every buddy as being in the same domain when the account
    /// is a Google one.
    /// </summary>
    public static bool IsGoogle(string domain)
    {
      return IsGooglePlus(domain) || IsGoogleTalk(domain);
    }

    public static bool IsSimpleXmpp(string accountDomain)
    {
      return !IsFacebook(accountDomain) && !IsGoogle(accountDomain) && !IsVkontakte(accountDomain);

    }

    private const string RVkontakteDomain = "vk.com";
    public static bool IsVkontakte(string domain)
    {
      var result = !string.IsNullOrEmpty(domain) &&
            (RVkontakteDomain.Equals(domain, StringComparison.CurrentCultureIgnoreCase) || domain.EndsWith(RVkontakteDomain));

      return result;
    }
  }
}
