using System;

namespace LibPurpleObject
{
    /// <summary>
    /// Данные конференции libpurple (PurpleConvChat*).
    /// </summary>
    public class PurpleConvChat : PurpleObject
    {
        public PurpleConvChat(IntPtr obj) : base(obj)
        {
        }
    }
}
