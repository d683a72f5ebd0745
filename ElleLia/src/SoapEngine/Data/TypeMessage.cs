namespace ElleLia.SoapEngine.Data
{
    /// <summary>
    /// Тип сообщения
    /// </summary>
    public enum TypeMessage
    {
        Incoming = 0,
        Outgoing
    }
}
