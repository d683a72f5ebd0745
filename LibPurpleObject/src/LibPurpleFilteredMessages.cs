namespace LibPurpleObject
{
    /// <summary>
    /// Разбор системных сообщений, которые libpurple пишет в разговор.
    /// </summary>
    public static class LibPurpleFilteredMessages
    {
        private const string RemoteCanceled = " cancelled the transfer of ";

        public static bool TryGetMessage(string message, out string systemMessage)
        {
            systemMessage = message;
            return !string.IsNullOrEmpty(message);
        }

        /// <summary>
        /// true, если собеседник отменил передачу файла ("X cancelled the transfer of Y").
        /// </summary>
        public static bool FileTransferRemouteCanceled(string message, out string error)
        {
            error = null;
            if (string.IsNullOrEmpty(message) || !message.Contains(RemoteCanceled) || message.StartsWith("You "))
            {
                return false;
            }
            error = message;
            return true;
        }
    }
}
