/*
 * Host name and port pair, both kept as strings without parsing.
 */
namespace LyncWrapper.JSON
{
  public class IPAccess
  {
    public string fqdn { get; private set; }
    public string port { get; private set; }
  }
}
