/*
 * Shape of the signed-in user's resource: name, uri, email addresses and links. The constructor
 * starts the links and the address list non-null.
 */
using System.Collections.Generic;

namespace LyncWrapper.JSON
{
  public class Me
  {
    public Me()
    {
      _links = new MeLinks();
      emailAddresses = new List<string>();
    }

    public MeLinks _links { get; private set; }
    public List<string> emailAddresses { get; private set; }
    public string name { get; private set; }
    public string uri { get; private set; }
  }
}
