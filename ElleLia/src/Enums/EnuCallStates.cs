namespace ElleLia.Enums
{
    /// <summary>
    /// состояния звонка
    /// </summary>
    public enum EnuCallStates
    {
        /// <summary>ошибка</summary>
        Error = 0,
        Free,
        /// <summary>входящий вызов</summary>
        Incoming,
        /// <summary>набор номера</summary>
        Dialing,
        /// <summary>вызов соеденён</summary>
        Connected,
        /// <summary>удержание локального свзонка </summary>
        LocalHold,
        /// <summary>прерван</summary>
        Canceled,// needs reconnect to save call
        TryReconnect,
        /// <summary>Вызов окончен, ждём стейта Free</summary>
        Finished
    }
}
