/*
 * Holds a buddy's name and type, plus its default IM and default phone flags.
 */
using ElleLia.Enums;

namespace GUI.WPF.ContactDetails.Model
{
    internal class InternalBuddy
    {
        internal string BuddyName { get; set; }
        internal BuddyType BuddyType { get; set; }
        internal bool IsDefaultIM { get; set; }
        internal bool IsDefaultPhone { get; set; }
    }
}
