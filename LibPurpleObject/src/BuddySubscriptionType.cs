namespace LibPurpleObject
{
    /// <summary>
    /// Типы поддержки статуса
    /// </summary>
    public enum BuddySubscriptionType
    {
        /// <summary>
        /// Нет взаимодействия.
        /// </summary>
        SUB_NONE = 0x0000,
        SUB_PENDING = 0x0002,
        /// <summary>
        /// Подтверждён.
        /// </summary>
        SUB_TO = 0x0004,
        SUB_FROM = 0x0008,
        SUB_BOTH = 0x000C,
        SUB_REMOVE = 0x0010,
        /// <summary>
        /// Not known to the account.
        /// </summary>
        Unknown = -1,
    };
}
