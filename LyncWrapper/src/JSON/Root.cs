/*
 * Wrapper shapes for a root response: RootResponce holds a Root, which holds a list of links. Both
 * constructors create their member, so neither starts null.
 */
using System.Collections.Generic;

namespace LyncWrapper.JSON
{
    public class Root
    {
        public Root()
        {
            Links = new List<Link>();
        }
        public List<Link> Links { get; private set; }        
    }

    public class RootResponce
    {
        public RootResponce()
        {
            Root = new Root();
        }
        public Root Root { get; private set; }
    }

}
