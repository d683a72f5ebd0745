namespace ElleLia.Enums
{
    /// <summary>
    /// Что нужно сделать при получении сообщения для защищенного чата
    /// </summary>
    public enum SecureChatSaveAction
    {
        /// <summary>Спросить</summary>
        Ask,
        /// <summary>Всегда сохранять</summary>
        Always,
        /// <summary>Никогда</summary>
        Never
    }
}
