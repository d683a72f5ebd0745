namespace ElleLia.Common
{
    /// <summary>
    /// State of an online address book in the contact list.
    /// </summary>
    public enum OnlineBookStatus
    {
        Off,
        Loading,
        Synchronized,
        Deleting,
        Error,
        Failure,
        NotAdded
    }
}
