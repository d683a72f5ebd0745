/*
 * Contact fields a search can match; only e-mail is supported.
 */
namespace IntegrationHelpers.ViewModel
{
  // ReSharper disable once StyleCop.SA1649
  public enum SearchField
  {
    EMail
  }
}
