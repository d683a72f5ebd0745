namespace ElleLia.Enums
{
    /// <summary>
    /// Куда нужно сохранять сообщения в защищенном чате
    /// </summary>
    public enum SecureChatSaveType
    {
        /// <summary>Локально</summary>
        Locally,

        /// <summary>Здесь и в облаке</summary>
        LocallyPlusCloud
    }
}
