/*
 * Extracts a callable number from free text. TryParseNumber tries the phone pattern first, then
 * the address-style pattern, and returns the trimmed first match or an empty string. Both patterns
 * go through GetRegexResult, which throws for null or empty input, so TryParseNumber throws as
 * well.
 */
using System;
using System.Text.RegularExpressions;

namespace IntegrationHelpers
{
  public static class PhoneParser
  {
    private const string RPhoneRegEx = @"[00|+][0-9]{6,13}";

    private const string RSipPhoneRegex = @"[a-z0-9!#$%&'*+/=?^_`{|}~-]+(?:\.[a-z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[a-z0-9](?:[a-z0-9-]*[a-z0-9])?\.)+[a-z0-9](?:[a-z0-9-]*[a-z0-9])";

    public static string TryParseNumber(string input)
    {
      string result = string.Empty;

      if (ParsePhoneNumber(input, out result))
      {
        return result;
      }

      if (ParseSipNumber(input, out result))
      {
        return result;
      }

      return result;
    }

    private static bool ParsePhoneNumber(string input, out string result)
    {
      result = string.Empty;
      result = GetRegexResult(input, RPhoneRegEx);
      if (string.IsNullOrEmpty(result))
      {
        return false;
      }

      return true;
    }

    private static bool ParseSipNumber(string input, out string result)
    {
      result = string.Empty;
      result = GetRegexResult(input, RSipPhoneRegex);
      if (string.IsNullOrEmpty(result))
      {
        return false;
      }

      return true;
    }

    /// <summary>
    /// Builds a new Regex on each call. Match.Value is empty when nothing matches, and the callers
    /// read that as failure.
    /// </summary>
    private static string GetRegexResult(string input, string regex)
    {
      if (string.IsNullOrEmpty(input))
      {
        throw new Exception("Class PhoneParser.ParseNumber: input paramert is null or empty");
      }
      var r = new Regex(regex);
      var m = r.Match(input);
      return m.Value.Trim() ?? string.Empty;
    }
  }
}
