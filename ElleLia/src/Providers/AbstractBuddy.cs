/*
 * Abstract read-only view of a contact: subclasses supply its name, alias, presence, group name
 * and avatar bytes, and this class defines no behaviour.
 */
using ElleLia.Enums;

namespace ElleLia.Providers
{
    public abstract class AbstractBuddy
    {
        public abstract string Name
        {
            get;
        }

        public abstract string Alias
        {
            get;
        }

        public abstract EnuBuddyStatus Presence
        {
            get;
        }

        public abstract string GroupName
        {
            get;
        }

        public abstract byte[] Avatar
        {
            get;
        }
    }
}
