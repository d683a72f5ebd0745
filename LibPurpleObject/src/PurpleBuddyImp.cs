using System;

namespace LibPurpleObject
{
    /// <summary>
    /// Контакт libpurple (PurpleBuddy*).
    /// </summary>
    public class PurpleBuddyImp : PurpleObject
    {
        public PurpleBuddyImp(IntPtr buddy) : base(buddy)
        {
        }

        public PurpleAccountImpl Account => new PurpleAccountImpl(ImportFunctions.purple_buddy_get_account(CurrentObject));

        public string Name => PtrToString(ImportFunctions.purple_buddy_get_name(CurrentObject));

        public string Alias => PtrToString(ImportFunctions.purple_buddy_get_alias(CurrentObject));

        public PurpleBuddyIcon BuddyIcon => new PurpleBuddyIcon(ImportFunctions.purple_buddy_get_icon(CurrentObject));

        public BuddySubscriptionType Subscription => CurrentObject == IntPtr.Zero ? BuddySubscriptionType.SUB_NONE : ImportFunctions.Subscription(CurrentObject);

        public PurpleStatusPrimitive GetPresence()
        {
            IntPtr presence = ImportFunctions.purple_buddy_get_presence(CurrentObject);
            return presence == IntPtr.Zero ? PurpleStatusPrimitive.PURPLE_STATUS_UNSET : ImportFunctions.Primitive(ImportFunctions.purple_presence_get_active_status(presence));
        }

        public string GetGroup()
        {
            IntPtr group = ImportFunctions.purple_buddy_get_group(CurrentObject);
            return group == IntPtr.Zero ? string.Empty : PtrToString(ImportFunctions.purple_group_get_name(group));
        }
    }
}
