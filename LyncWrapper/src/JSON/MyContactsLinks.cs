/*
 * Links of the contacts list: a self HREF and one HREF per contact, both created empty so neither
 * starts null.
 */
using System.Collections.Generic;

namespace LyncWrapper.JSON
{
    public class MyContactsLinks
    {
        public MyContactsLinks()
        {
            self = new HREF();
            contact = new List<HREF>();
        }

        public HREF self { get; private set; }
        public List<HREF> contact { get; private set; }
    }
}
