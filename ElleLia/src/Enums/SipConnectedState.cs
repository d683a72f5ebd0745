namespace ElleLia.Enums
{
    /// <summary>
    /// Состояние регистрации сип кулибы
    /// </summary>
    public enum SipConnectedState
    {
        /// <summary>Подключен</summary>
        Connected = 0,
        /// <summary>Отключен</summary>
        Disconnected
    }
}
