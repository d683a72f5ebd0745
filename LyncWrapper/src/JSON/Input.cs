/*
 * Culture, endpoint id and user agent values, with public setters so callers can fill them in.
 */
namespace LyncWrapper.JSON
{
  public class Input
  {
    public string culture { get; set; }
    public string endpointId { get; set; }
    public string userAgent { get; set; }
  }
}
