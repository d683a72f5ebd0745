using ElleLia.Enums;
using ElleLia.Providers;
using LibPurpleObject;

namespace CommunicationProviders.Providers.LibPurple
{
    /// <summary>A buddy of a libpurple account as libpurple last reported him.</summary>
    public class LibpurpleBuddy : AbstractBuddy
    {
        private readonly PurpleBuddy _buddy;

        public LibpurpleBuddy(PurpleBuddy buddy)
        {
            _buddy = buddy;
        }

        public override string Name
        {
            get { return _buddy.Name; }
        }

        public override string Alias
        {
            get { return _buddy.Alias; }
        }

        public override EnuBuddyStatus Presence
        {
            get { return StatusConverter.ToBuddyStatus(_buddy.GetPresence); }
        }

        public override string GroupName
        {
            get { return _buddy.Group; }
        }

        public override byte[] Avatar
        {
            get { return null; }
        }

        public BuddySubscriptionType Subscription
        {
            get { return _buddy.Subscription; }
        }

        internal System.IntPtr Handle()
        {
            return _buddy.Handle();
        }
    }
}
