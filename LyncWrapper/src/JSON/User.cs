/*
 * User discovery data: a list of links and four IPAccess entries for internal and external SIP
 * client and server access. UsersRepounce wraps a User and an access-location string, and the
 * constructors create the link list and User so both start non-null.
 */
using System.Collections.Generic;

namespace LyncWrapper.JSON
{
    public class User
    {
        public User()
        {
            Links = new List<Link>();
        }
        public List<Link> Links { get; private set; }
        public IPAccess SipClientExternalAccess { get; private set; }
        public IPAccess SipClientInternalAccess { get; private set; }
        public IPAccess SipServerExternalAccess { get; private set; }
        public IPAccess SipServerInternalAccess { get; private set; }

    }

    public class UsersRepounce
    {
        public UsersRepounce()
        {
            User = new User();
        }
        public User User { get; private set; }
        public string AccessLocation { get; private set; }
    }
}
