/*
 * The action the user chose: a call or an SMS.
 */
namespace IntegrationHelpers
{
  // ReSharper disable once StyleCop.SA1649
  public enum DoKomnicator
  {
    Call,
    Sms
  }
}
