namespace ElleLia.Enums
{
    /// <summary>
    /// Состояния im-сессии
    /// </summary>
    public enum EnuImSessionStates
    {
        /// <summary>ничего не делаем</summary>
        None=0,
        /// <summary>закрываем сессию</summary>
        Closed,
        /// <summary>запрашиваем открытие сессии</summary>
        Opened
    }
}
