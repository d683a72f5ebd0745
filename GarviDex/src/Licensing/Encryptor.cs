// Stand-in for the licence key parser that the first commit does not hold (its key material was
// stripped). It accepts no key and decodes nothing: every check through it stays refused.
namespace GarviDex.Objects.Product
{
    internal static class Encryptor
    {
        public static readonly object SyncRoot = new object();

        public static byte[] Key
        {
            get { return GarviDex.Licensing.LicenseKeyEncryption.GetKeyHash(); }
        }

        public static byte[] IV
        {
            get { return new byte[16]; }
        }

        public static object ParseLicenseKey(byte[] licenseKey, bool verify = true)
        {
            return null;
        }

        internal class IvCipher
        {
            public IvCipher(string iv)
            {
            }

            public byte[] Transform(byte[] buffer)
            {
                return null;
            }
        }
    }
}
