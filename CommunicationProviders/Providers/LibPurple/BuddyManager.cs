using System;
using System.Collections.Generic;
using System.Linq;
using LibPurpleObject;

namespace CommunicationProviders.Providers.LibPurple
{
    /// <summary>The buddies of one account, by name, as libpurple reports them.</summary>
    public class BuddyManager
    {
        private readonly Dictionary<string, LibpurpleBuddy> _buddies =
            new Dictionary<string, LibpurpleBuddy>(StringComparer.OrdinalIgnoreCase);

        public List<LibpurpleBuddy> GetListBuddy()
        {
            lock (_buddies)
            {
                return _buddies.Values.ToList();
            }
        }

        internal LibpurpleBuddy Update(PurpleBuddy buddy)
        {
            var item = new LibpurpleBuddy(buddy);
            lock (_buddies)
            {
                _buddies[buddy.Name] = item;
            }
            return item;
        }

        internal void Remove(string name)
        {
            lock (_buddies)
            {
                _buddies.Remove(name);
            }
        }

        internal void Clear()
        {
            lock (_buddies)
            {
                _buddies.Clear();
            }
        }
    }
}
