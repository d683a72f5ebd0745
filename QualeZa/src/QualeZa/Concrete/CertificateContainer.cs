namespace QualeZa.Concrete
{
    using System.Security.Cryptography.X509Certificates;

    /// <summary>Container class for services certificates.</summary>
    public static class CertificateContainer
    {
        public static X509Certificate2 LoadCert()
        {
            var cert = Properties.Resources.Wcf;
            var certificate = new X509Certificate2(cert, "", X509KeyStorageFlags.DefaultKeySet);
            return certificate;
        }
    }
}
