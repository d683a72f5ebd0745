namespace ElleLia.Enums
{
    /// <summary>
    /// Состояния линии
    /// </summary>
    public enum EnuLineState
    {
        /// <summary>Линия освобождена</summary>
        Free=0,
        /// <summary>линия активна</summary>
        Up,
        /// <summary>Приходит входящий звонок</summary>
        Incoming,
        /// <summary>Активный вызов</summary>
        Active,
        /// <summary>конференция</summary>
        Conference,
        /// <summary>Вызов в холде</summary>
        Hold,
        HoldConference
    }
}
