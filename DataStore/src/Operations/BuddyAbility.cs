using ElleLia.Enums;

namespace DataStore.Operations
{
    public static class BuddyAbility
    {
        public enum BuddyEditableType { ReadOnly, Editable }

        /// <summary>
        ///     Check whether this type of buddy can be set as the default for a meta contact.
        /// </summary>
        /// <param name="type">A buddy type you want to check.</param>
        /// <returns>TRUE=Yes, FALSE=No.</returns>
        public static bool IsBuddyCanBeDefault(BuddyType type)
        {
            switch (type)
            {
                case BuddyType.GlobalGroup:
                case BuddyType.Meta: return false;
            }
            return true;
        }

        /// <summary>
        ///     Check is this type of buddy can be edit.
        /// </summary>
        /// <param name="type">A Buddy type you want to check.</param>
        /// <returns>TRUE=Yes, FALSE=No.</returns>
        public static bool IsBuddyTypeEditable(BuddyType type)
        {
            return true;
        }

        /// <summary>
        ///     Check is this type of buddy name can be edit.
        /// </summary>
        /// <param name="type">A Buddy type you want to check.</param>
        /// <returns>TRUE=Yes, FALSE=No.</returns>
        public static bool IsBuddyNameEditable(BuddyType type)
        {
            return true;
        }
    }
}
