namespace ElleLia.SoapEngine.Data
{
    /// <summary>
    /// Название синхронайзеров.
    /// ВАЖНО: Писать наименования именно в нижнем регистре.
    /// </summary>
    public static class SynchronizerName
    {
        public static readonly string Groupwise = "groupwise";
        public static readonly string Cloud = "cloud";
        public static readonly string SalesForce = "salesforce";
        public static readonly string MsExchange = "msexchange";
    }
}
