/*
 * Holds one buddy's presence entry: owning contact, buddy id, type, name, status value and
 * account, all changed in place by the presence map.
 */
using System;
using ElleLia.Enums;

namespace DataStore.Presences
{

    public class PresenceState
    {
        #region Constructors

       public  PresenceState()
        {
                
        }
       public PresenceState(string buddyValue,long buddyType,long presence,AccountId accountId)
        {
            Buddy = buddyValue;
            Type = buddyType;
            Presence = presence;
            Account = accountId;
        }

        #endregion

        #region Properties

        public long ContactId { get; set; }

        public long Id { get; set; }
        public long Type { get; set; }
         public string Buddy { get; set; }
        public long Presence { get; set; }

         public AccountId Account { get; set; }

        #endregion

        #region Operators
        /// <summary>
        /// Converts a stored buddy record. A missing contact gives ContactId 0, which
        /// UpdatePresences never adds as a new entry. A null presence becomes Offline. The account
        /// starts empty, so updates that skip empty accounts keep it until a real one arrives.
        /// </summary>
        public static implicit operator PresenceState(Buddy value)
        {
            PresenceState presenceState = new PresenceState();
            presenceState.ContactId = value.Contact != null ? value.Contact.Id : 0;
            presenceState.Id = value.Id;
            presenceState.Type = value.Buddy_Types.Id;
            presenceState.Buddy = value.buddy1;
            presenceState.Presence = value.Presence ?? (int)BuddyStatus.Offline;
            presenceState.Account = new AccountId();
            return presenceState;
        }


#endregion
    }
}
