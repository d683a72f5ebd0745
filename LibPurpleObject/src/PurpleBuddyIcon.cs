using System;

namespace LibPurpleObject
{
    /// <summary>
    /// Иконка контакта libpurple (PurpleBuddyIcon*).
    /// </summary>
    public class PurpleBuddyIcon : PurpleObject
    {
        public PurpleBuddyIcon(IntPtr icon) : base(icon)
        {
        }
    }
}
