using Locale;
using Xunit;

namespace Tests.Locale
{
    public class LocalizationTests
    {
        [Fact]
        public void KnownKeyGivesItsTextUnknownKeyThePlaceholder()
        {
            Assert.Equal("Cannot decrypt file", Localization.GetString("CannotDecryptFile"));
            Assert.Equal("Invalid resource name", Localization.GetString("NoSuchKey_123"));
        }

        [Fact]
        public void UnsupportedCultureFallsBackToDefault()
        {
            var changed = 0;
            System.EventHandler handler = (s, e) => changed++;
            Localization.LanguageChanged += handler;
            try
            {
                Localization.CurrentCulturalInfo = "xx-invalid-culture-name";
                Assert.Equal(1, changed);
                Assert.Equal("Cannot decrypt file", Localization.GetString("CannotDecryptFile"));
            }
            finally
            {
                Localization.LanguageChanged -= handler;
                Localization.CurrentCulturalInfo = null;
            }
        }
    }
}
