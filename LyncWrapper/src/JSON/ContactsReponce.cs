/*
 * Shape of a contacts response; the constructor pre-creates the links and the embedded contact
 * list, so neither starts out null.
 */
namespace LyncWrapper.JSON
{
  public class ContactsReponce
  {
    public ContactsReponce()
    {
      _links = new MyContactsLinks();
      _embedded = new EmbeddedContacts();
    }

    public string rel { get; private set; }

    public MyContactsLinks _links { get; private set; }
    public EmbeddedContacts _embedded { get; private set; }
  }
}
