/*
 * Wraps the embedded contact list, which starts empty rather than null.
 */
using System.Collections.Generic;

namespace LyncWrapper.JSON
{
  public class EmbeddedContacts
  {
    public EmbeddedContacts()
    {
      contact = new List<Contact>();
    }
    public List<Contact> contact { get; private set; }
  }
}
