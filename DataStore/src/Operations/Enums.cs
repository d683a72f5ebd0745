/*
 * Enumerations for operation kinds, buddy actions, and contact categories as bit flags stored in a
 * long.
 */
namespace DataStore.Operations
{
    public enum OperationType { Add, Remove, Update }
    public enum BuddyAction { None, Message, Call }

    [System.Flags]
    public enum CategoryType :long
    {
        local = 0x1,
        gwonlineab = 0x2,
        exchangeonlineab = 0x3,
        pincategory = 0x4
    }
}
