using ElleLia.Security;
using Xunit;

namespace Tests.ElleLia
{
    public class SecurityTests
    {
        [Fact]
        public void RijndaelRoundTripNeedsTheSamePassword()
        {
            string encrypted = CryptWorks.RijndaelEncrypt("secret pässword", "Gw");

            Assert.NotEqual("secret pässword", encrypted);
            Assert.Equal("secret pässword", CryptWorks.RijndaelDecrypt(encrypted, "Gw"));
            Assert.NotEqual("secret pässword", CryptWorks.RijndaelDecrypt(encrypted, "Proxy"));
        }

        [Theory]
        [InlineData("SHA256")]
        [InlineData(null)]
        public void SaltedHashVerifiesOnlyTheSameText(string algorithm)
        {
            string hash = HashWorks.ComputeHash("password1", algorithm, null);

            Assert.True(HashWorks.VerifyHash("password1", algorithm, hash));
            Assert.False(HashWorks.VerifyHash("password2", algorithm, hash));
            Assert.NotEqual(hash, HashWorks.ComputeHash("password1", algorithm, null));
        }
    }
}
