using System.Text;
using Licensing;
using Xunit;

namespace Tests.Licensing
{
    public class LicensingTests
    {
        [Fact]
        public void CipherRoundTrip()
        {
            var plain = Encoding.UTF8.GetBytes("licence data");
            var encrypted = CryptoUtils.Encrypt(plain);
            Assert.NotEqual(plain, encrypted);
            Assert.Equal(plain, CryptoUtils.Decrypt(encrypted));
        }

        [Fact]
        public void DecryptOfDamagedDataGivesNull()
        {
            Assert.Null(CryptoUtils.Decrypt(new byte[] { 1, 2, 3 }));
        }
    }
}
