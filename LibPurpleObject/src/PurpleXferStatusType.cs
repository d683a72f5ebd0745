namespace LibPurpleObject
{
    /// <summary>
    /// Типы статусов передачи 
    /// </summary>
    public enum PurpleXferStatusType
    {
        PURPLE_XFER_STATUS_UNKNOWN = 0,
        PURPLE_XFER_STATUS_NOT_STARTED = 1,
        PURPLE_XFER_STATUS_ACCEPTED = 2,
        PURPLE_XFER_STATUS_STARTED = 3,
        PURPLE_XFER_STATUS_DONE = 4,
        PURPLE_XFER_STATUS_CANCEL_LOCAL = 5,
        PURPLE_XFER_STATUS_CANCEL_REMOTE = 6
    }
}
