/*
 * Cuts a buddy name at its first dot, so "abc.def.ghi" becomes "abc". A name with no dot is
 * returned unchanged.
 */
using System;

namespace ElleLia.Common
{
    public static class NovellMessagerHelper
    {
        public static string ClearBuddy(string buddy)
        {
            int  index = buddy.IndexOf(".");
            if (index > -1)
            {
                return buddy.Substring(0, index);
            }
            return buddy;
        }
    }
}
