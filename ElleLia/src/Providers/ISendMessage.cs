namespace ElleLia.Providers
{
    /// <summary>
    /// интерфейс для отправки сообщения
    /// </summary>
    public interface ISendMessage
    {
        /// <summary>
        /// Отправить сообщение в чат
        /// </summary>
        /// <param name="message">сообщение</param>
        bool SendMessage(string message);
    }
}
