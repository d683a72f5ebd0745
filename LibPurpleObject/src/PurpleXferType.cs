namespace LibPurpleObject
{
    /// <summary>
    /// Типы передачи
    /// </summary>
    public enum PurpleXferType
    {
        /// <summary>
        /// Тип неизвестен.
        /// </summary>
        PURPLE_XFER_UNKNOWN = 0,
        /// <summary>
        /// Этот процесс отправляет его.
        /// </summary>
        PURPLE_XFER_SEND = 1,
        /// <summary>
        /// Этот процесс получит его.
        /// </summary>
        PURPLE_XFER_RECEIVE = 2,
    }
}
