namespace LibPurpleObject
{
    /// <summary>
    /// Тип ответа диалога.
    /// </summary>
    public enum ResponseType
    {
        Cancel,
        Ok
    }
}
