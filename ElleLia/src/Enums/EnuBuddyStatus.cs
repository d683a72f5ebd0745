namespace ElleLia.Enums
{
    /// <summary>
    /// Статус пользователя
    /// </summary>
    public enum EnuBuddyStatus
    {
        ONLINE = 0, // В сети
        AWAY,       // Отошел
        OFFLINE,    // Не в сети
        TALKING,    // Разговаривает
        BUSY,       // Занят
        DND,        // Не беспокоить
        NOTAVAILABLE, // Not available
        INVISIBLE,  // Невидимка
        Undefined   // not known yet
    }
}
