namespace ElleLia.Enums
{
    /// <summary>
    /// тип звонка
    /// </summary>
    public enum EnuCallTypes
    {
        Incoming = 0,
        Outgoing,
        Missed,
        None
    }
}
