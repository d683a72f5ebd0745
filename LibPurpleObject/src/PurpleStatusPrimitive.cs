namespace LibPurpleObject
{
    /// <summary>
    /// Типы статусов
    /// </summary>
    public enum PurpleStatusPrimitive
    {
        PURPLE_STATUS_UNSET = 0,
        PURPLE_STATUS_OFFLINE,
        PURPLE_STATUS_AVAILABLE,
        PURPLE_STATUS_UNAVAILABLE,
        PURPLE_STATUS_INVISIBLE,
        PURPLE_STATUS_AWAY,
        PURPLE_STATUS_EXTENDED_AWAY,
        PURPLE_STATUS_MOBILE,
        PURPLE_STATUS_TUNE,
        PURPLE_STATUS_MOOD,
        PURPLE_STATUS_NUM_PRIMITIVES
    };
}
