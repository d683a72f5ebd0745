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
        private readonly LibPurpleAccount _account;

        internal BuddyManager(LibPurpleAccount account)
        {
            _account = account;
        }

        public LibpurpleBuddy FindBuddy(string name)
        {
            lock (_buddies)
            {
                LibpurpleBuddy buddy;
                return _buddies.TryGetValue(name, out buddy) ? buddy : null;
            }
        }

        /// <summary>Sends a buddy of the local list to the server's list, with an authorization request.</summary>
        public void SendAddBuddy(LibpurpleBuddy buddy)
        {
            var account = _account.GetLibPurpleAccount;
            if (account != null)
            {
                PurpleCore.GetPurpleCoreUiOps.GetPurpleBuddyPovider.SendAddBuddy(account, buddy.Handle());
            }
        }

        /// <summary>Adds a buddy to the account's local list in the group and sends him to the server.</summary>
        public void AddBuddy(string name, string alias, string group)
        {
            var account = _account.GetLibPurpleAccount;
            if (account == null)
            {
                return;
            }
            var provider = PurpleCore.GetPurpleCoreUiOps.GetPurpleBuddyPovider;
            provider.AddBuddy(account, name, alias, group);
            provider.SendAddBuddy(account, provider.FindBuddy(account, name).Handle());
        }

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
