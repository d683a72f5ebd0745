namespace ElleLia.SoapEngine.Data
{
    public enum ConnectMode
    {
        /// <summary>
        /// by soap
        /// </summary>
        SOAP
    }
}
