/*
 * Builds the argument strings passed to the app for a call (plain or Skype) or an SMS; each quotes
 * the number and contact id, which defaults to -1.
 */
namespace IntegrationHelpers
{
  public static class CommandArgs
  {
    public static string CallArgs(string phone, long contactId = -1, bool skype = false)
    {
      if (!skype)
      {
        return string.Format("-phoneto=\"{0}\" -contactId=\"{1}\"", phone, contactId);
      }
      return string.Format("-phoneto=\"{0}\" -contactId=\"{1}\"  -skype", phone, contactId);
    }

    public static string SMSArgs(string phone, long contactId = -1)
    {
      return string.Format("-sendsms=\"{0}\" -contactId=\"{1}\"", phone, contactId);
    }
  }
}
