/*
 * Keeps an in-memory list of buddy presence entries per contact and updates it from incoming
 * presence data. AccountId identifies the account a presence came from, compared
 * case-insensitively on user name and domain, with an exact port. The map's update methods lock
 * the list, change matching entries in place or add and remove them, and collect the entries they
 * touched. After leaving the lock they raise PresencesChangedEvent with those entries. Most
 * matching goes through PresenceComparer, which requires an equal type and a case-insensitive
 * buddy name, normalized first by the Novell helper for Novell entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ElleLia.Common;
using ElleLia.Enums;

namespace DataStore.Presences
{
    public class AccountId
    {

        public string UserName { get; private set; }

        public string Domain { get; private set; }

        public int Port { get; private set; }

        public AccountId(string userName, string domain, int port)
        {
            UserName = userName;
            Domain = domain;
            Port = port;
        }

        public AccountId()
            : this(string.Empty,string.Empty,0)
        {
        }

        /// <summary>
        /// An account counts as empty when both user name and domain are null or empty; the port is
        /// ignored, so the parameterless instance is empty.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrEmpty(UserName) && string.IsNullOrEmpty(Domain);
        }

        public override string ToString()
        {
            // A user name that already contains an at sign is taken as a full address and the
            // domain is left out: user "u@host" with port 5222 gives "u@host:5222", and user "u"
            // with domain "host" and port 5222 gives the same text.
            if (UserName.Contains("@"))
            {
                return string.Format("{0}:{1}",UserName , Port);
            }
            return string.Format("{0}@{1}:{2}", UserName, Domain, Port);
        }

        public override bool Equals(object obj)
        {
            AccountId accountId = obj as AccountId;

            // Names compare ignoring case under the current culture; the port must match exactly.
            return accountId != null && (UserName.Equals(accountId.UserName , StringComparison.CurrentCultureIgnoreCase) &&
                    Domain.Equals(accountId.Domain , StringComparison.CurrentCultureIgnoreCase) &&  Port == accountId.Port);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    public class PresencesChangedEventArgs : EventArgs
    {
        public IEnumerable<PresenceState> Presences { get; private set; }

        public PresencesChangedEventArgs(IEnumerable<PresenceState> presences)
        {
            Presences = presences;
        }
    }

    /// <summary>
    /// Decides which stored entries an incoming presence refers to; ContactId and Id play no part,
    /// so one incoming presence can match entries of several contacts.
    /// </summary>
    internal class PresenceComparer<T>: IEqualityComparer<T> where T : PresenceState
    {

        public bool Equals(T x, T y)
        {
            if (x.Type != y.Type)
            {
                return false;
            }
            string xBuddy = x.Buddy;
            string yBuddy = y.Buddy;

            // Novell names pass through the helper before comparing, so two raw forms that
            // normalize to the same value count as one buddy.
            if (x.Type == (long) BuddyType.NOVELL)
            {
                xBuddy = NovellMessagerHelper.ClearBuddy(x.Buddy);
                yBuddy = NovellMessagerHelper.ClearBuddy(y.Buddy);
            }
            return string.Equals(xBuddy, yBuddy,StringComparison.CurrentCultureIgnoreCase);
        }
        
        public int GetHashCode(T x)
        {
            return x.GetHashCode();
        }

    }
    public class PresenceMap
    {
        /// <summary>
        /// Shared store of entries, and also the lock object for every method here that takes a
        /// lock.
        /// </summary>
        private readonly List<PresenceState> _presenceStateList;
        private readonly PresenceComparer<PresenceState> _presenceComparer = new PresenceComparer<PresenceState>();

        public event EventHandler<PresencesChangedEventArgs> PresencesChangedEvent;

        /// <summary>
        /// Copies the sequence into a new list, so later changes to the source collection do not
        /// reach the map; the entries are the same objects and are changed in place later.
        /// </summary>
        protected internal PresenceMap(IEnumerable<PresenceState> presenceStateList)
        {
            _presenceStateList = new List<PresenceState>();
            _presenceStateList.AddRange(presenceStateList);
        }


        public bool IsBuddyInMap(string buddyName, BuddyType buddyType)
        {
            // Novell names match ignoring case, while every other type needs an exact,
            // case-sensitive name; the Novell helper is not applied here, unlike in the comparer.
            if (buddyType == BuddyType.NOVELL)
            {
                var state = _presenceStateList.FirstOrDefault(p => p.Buddy.Equals(buddyName, StringComparison.CurrentCultureIgnoreCase) && p.Type == (long)buddyType);

                return state != null;
            }
           return   _presenceStateList.FirstOrDefault(p => p.Buddy == buddyName && p.Type == (long)buddyType) != null;

        }

        /// <summary>
        /// Copies presence and account onto every entry the comparer matches, raises the event only
        /// when at least one entry changed, and returns whether one did.
        /// </summary>
        internal bool TryUpdatePresence(PresenceState presence)
        {
            var updatedPresences = new List<PresenceState>();
            lock (_presenceStateList)
            {
                var presences =   _presenceStateList.Where(b => _presenceComparer.Equals(b, presence));
                foreach (var item in presences)
                {
                    item.Presence = presence.Presence;
                    item.Account = presence.Account;
                    updatedPresences.Add(item);
                }
            }
            var ret = updatedPresences.Count > 0;
            if (ret)
            {
               RaisePresencesChanged(updatedPresences);    
            }
                return ret;
        }


       public  bool IsShowInGridBuddyType(long type)
       {
           bool isShow = false;
           // The long type is narrowed to int before the cast to BuddyType. Only the first group
           // of cases yields true; the named cases in the second group fall through to default
           // like any unknown value.
           switch ((BuddyType) (int) type)
           {
               case BuddyType.SKYPE:
               case BuddyType.NOVELL:
               case BuddyType.Lync:
               case BuddyType.Email:
               case BuddyType.BUDDYTYPE_SIP:
               case BuddyType.BUDDYTYPE_YAHOOMESSENGER:
               case BuddyType.BUDDYTYPE_JABBERMESSENGER:
               case BuddyType.BUDDYTYPE_GTALKMESSENGER:
               case BuddyType.BUDDYTYPE_AIMMESSENGER:
               case BuddyType.BUDDYTYPE_ICQMESSENGER:
               case BuddyType.BUDDYTYPE_MSNMESSENGER:
                   isShow = true;
                   break;
			   case BuddyType.BUDDYTYPE_SKYPESIP:
               case BuddyType.BUDDYTYPE_SIPX:
               case BuddyType.BUDDYTYPE_VB:   
               case BuddyType.BUDDYTYPE_SWISSTELECOM:   
               case BuddyType.BUDDYTYPE_STARHUB:            
               default:
                   break;
           }
            return isShow;
        }

        internal void UpdatePresences(IEnumerable<PresenceState> presences)
        {
            var updatedPresences = new List<PresenceState>();
            lock (_presenceStateList)
            {
                // Incoming presences of types not shown in the grid are dropped before any
                // matching.
                foreach (var presence in presences.Where(item => IsShowInGridBuddyType(item.Type)))
                {

                    // realPresence is a deferred query, so it runs again against the current list
                    // each time it is enumerated.
                    IEnumerable<PresenceState> realPresence = _presenceStateList.Where(b => _presenceComparer.Equals(b, presence));
                    if (realPresence.Any())
                    {
                        foreach (var item in realPresence)
                        {
                            item.Presence = presence.Presence;

                            // Unlike TryUpdatePresence, an empty incoming account keeps the stored
                            // one.
                            if (!presence.Account.IsEmpty())
                            {
                                item.Account = presence.Account;    
                            }
                            
                            updatedPresences.Add(item);
                        }
                    }
                    // The incoming object itself is added when its ContactId is positive and no
                    // matched entry belongs to that contact. Example: the list holds buddy X of
                    // type SKYPE for contact 5. An incoming X for contact 7 updates the contact 5
                    // entry, then is added as a second entry. An incoming X with ContactId 0 only
                    // updates.
                    if (presence.ContactId > 0 && realPresence.Where(p => p.ContactId == presence.ContactId).Any() == false)
                    {
                        _presenceStateList.Add(presence);
                        updatedPresences.Add(presence);
                    }
                }
            }
            // The event is raised even when nothing changed, carrying an empty sequence.
            RaisePresencesChanged(updatedPresences);
        }


        /// <summary>
        /// Moves entries that match an incoming presence and share its ContactId over to contactId;
        /// the event is raised only if at least one entry moved.
        /// </summary>
        internal void ChangePresences(IEnumerable<PresenceState> presences,long contactId)
        {
            List<PresenceState> updatedPresences = new List<PresenceState>();

            lock (_presenceStateList)
            {
                foreach (var presence in presences.Where(item => IsShowInGridBuddyType(item.Type)))
                {

                    IEnumerable<PresenceState> realPresence = _presenceStateList.Where(b => _presenceComparer.Equals(b, presence) && b.ContactId == presence.ContactId);
                    foreach (var item in realPresence)
                    {
                        item.ContactId = contactId;
                        updatedPresences.Add(presence);
                    }
                }
            }
            if (updatedPresences.Count > 0)
            {
                RaisePresencesChanged(updatedPresences);
            }

        }

        /// <summary>
        /// Appends every incoming presence whose type is shown in the grid, with no check for
        /// existing matches.
        /// </summary>
        public void AddPresencesOnMerge(IEnumerable<PresenceState> presences)
        {
            var updatedPresences = new List<PresenceState>();
            lock (_presenceStateList)
            {
                foreach (var presence in presences.Where(item => IsShowInGridBuddyType(item.Type)))
                {
                        _presenceStateList.Add(presence);
                        updatedPresences.Add(presence);
                }
            }
            RaisePresencesChanged(updatedPresences);
        }

        /// <summary>
        /// Matches on a case-insensitive name and an exact type without the Novell helper, and
        /// overwrites the account even when the given one is empty.
        /// </summary>
        public void UpdateBuddiesPresences(IEnumerable<string> buddiesValue, long buddyType, long presence, AccountId accountId)
        {
            var updatedPresences = new List<PresenceState>();
            lock (_presenceStateList)
            {
                foreach (var buddyValue in buddiesValue)
                {
                    IEnumerable<PresenceState> presences = _presenceStateList.Where(b => b.Buddy.Equals(buddyValue,StringComparison.CurrentCultureIgnoreCase) && b.Type == buddyType);
                    foreach (var item in presences)
                    {
                        item.Presence = presence;
                        item.Account = accountId;
                        updatedPresences.Add(item);
                    }
                }
            }
            RaisePresencesChanged(updatedPresences);
        }
        internal void RemoveBuddies(IEnumerable<PresenceState> presences)
        {
            var updatedPresences = new List<PresenceState>();

            lock (_presenceStateList)
            {
                foreach (var presence in presences)
                {
                     // Matches on name ignoring case, plus exact type and contact. ToList
                     // materializes the matches before removal, because removing from the list
                     // while enumerating a deferred Where over it would throw
                     // InvalidOperationException.
                     IEnumerable<PresenceState> items = _presenceStateList.Where(
                        item => item.Buddy.Equals(presence.Buddy, StringComparison.CurrentCultureIgnoreCase) &&
                                item.Type == presence.Type &&
                                item.ContactId == presence.ContactId).ToList();

                    foreach (var item in items)
                    {
                        _presenceStateList.Remove(item);
                        updatedPresences.Add(item);
                    }
                }
            }
            RaisePresencesChanged(updatedPresences);
        }
        public IEnumerable<PresenceState> GetContactPresences(long contactId)
        {
            IEnumerable<PresenceState> retValue;
            lock (_presenceStateList)
            {
                // Built under the lock as a new list ordered by type, so callers can enumerate it
                // while other threads modify the map; the entries themselves are still the live
                // objects.
                retValue = _presenceStateList.Where(item => item.ContactId == contactId).OrderBy(item => item.Type).ToList();
            }

            return retValue;
        }

        private void RaisePresencesChanged(IEnumerable<PresenceState> presences)
        {
            // Reading the delegate into a local first means an unsubscribe on another thread,
            // between the null check and the call, cannot make it null.
            EventHandler<PresencesChangedEventArgs> temp = PresencesChangedEvent;
            var arg = new PresencesChangedEventArgs(presences);
            if (temp != null) temp(this, arg);
        }

        /// <summary>
        /// Takes the contact's entries and picks the one with the buddy's Id; when none matches,
        /// the result is a new empty AccountId.
        /// </summary>
        public AccountId GetAccountID(long contactID, Buddy buddy)
        {
            AccountId accountId = new AccountId();

            IEnumerable<PresenceState> presences = GetContactPresences(contactID);

            PresenceState presence = presences.FirstOrDefault(item => item.Id == buddy.Id);

            if (presence != null)
            {
                accountId = presence.Account;
            }

            return accountId;
        }

        public long GetBuddyPresence(long contactID, Buddy buddy)
        {
            // Offline is the result when the contact has no entry with this buddy's Id.
            long presence = (int)BuddyStatus.Offline;

            IEnumerable<PresenceState> presences = GetContactPresences(contactID);

            PresenceState buddyPresence = presences.FirstOrDefault(item => item.Id == buddy.Id);

            if (buddyPresence != null)
            {
                presence = buddyPresence.Presence;
            }
            return presence;
        }

        /// <summary>
        /// Renames the matching entry to the buddy's stored name; no event is raised for this
        /// change.
        /// </summary>
        public void UpdatePresenceObject(long contactID, Buddy buddy)
        {
            IEnumerable<PresenceState> presences = GetContactPresences(contactID);

            PresenceState presence = presences.FirstOrDefault(item => item.Id == buddy.Id);

            if (presence != null)
            {
                presence.Buddy = buddy.buddy1;
            }
        }

        /// <summary>
        /// Sets every SKYPE entry to Offline and reports all of them, including those already
        /// offline; SetOfflineByBuddyType does the same for any given type.
        /// </summary>
        public void SetOfflineSKYPEPresence()
        {
            var updatedPresences = _presenceStateList.Where(item => item.Type == (long)BuddyType.SKYPE).ToList();
            foreach (var presence in updatedPresences)
            {
                presence.Presence = (int)BuddyStatus.Offline;
            }
            RaisePresencesChanged(updatedPresences);
        }

        public void SetOfflineByBuddyType(BuddyType buddyType)
        {
            var updatedPresences = _presenceStateList.Where(item => item.Type == (long)buddyType).ToList();
            foreach (var presence in updatedPresences)
            {
                presence.Presence = (int)BuddyStatus.Offline;
            }
            RaisePresencesChanged(updatedPresences);
        }
    }
}
