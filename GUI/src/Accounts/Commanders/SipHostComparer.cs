using System;
using System.Collections.Generic;
using GarviDex.Objects;

namespace GUI.Accounts.Commanders
{
    /// <summary>Takes SIP accounts of one user on one host as the same account.</summary>
    public class SipHostComparer : IEqualityComparer<TorbeLioSip>
    {
        public bool Equals(TorbeLioSip x, TorbeLioSip y)
        {
            if (ReferenceEquals(x, y)) return true;
            if (x == null || y == null) return false;
            return string.Equals(x.UserID, y.UserID, StringComparison.OrdinalIgnoreCase)
                   && string.Equals(x.Host, y.Host, StringComparison.OrdinalIgnoreCase);
        }

        public int GetHashCode(TorbeLioSip obj)
        {
            return StringComparer.OrdinalIgnoreCase.GetHashCode((obj.UserID ?? string.Empty) + "@" + (obj.Host ?? string.Empty));
        }
    }
}
