namespace ElleLia.Enums
{
    /// <summary>
    /// Buddy presence as it is stored in the database; the numbers follow <see cref="EnuBuddyStatus"/>.
    /// </summary>
    public enum BuddyStatus
    {
        ONLINE = 0,
        AWAY = 1,
        OFFLINE = 2,
        TALKING = 3,
        BUSY = 4,
        DND = 5,
        NOTAVAILABLE = 6,

        Online = ONLINE,
        Away = AWAY,
        Offline = OFFLINE
    }

    /// <summary>
    /// What happened to a buddy when <see cref="ElleLia.Providers.BuddyChangedArgs"/> was raised.
    /// </summary>
    public enum BuddyState
    {
        Created,
        DontContain
    }
}
