using ElleLia;
using Komnicator.Loader;
using Xunit;

namespace Tests.KomnicatorLoader
{
    /// <summary>
    /// The loader's command line, read before the single-instance check and the window.
    /// </summary>
    public class LoaderParametersTests
    {
        [Fact]
        public void TheCallAndContactOptionsReachTheFieldsTheWindowGets()
        {
            StartParameters.ReadParameters(new[] { "-phoneto:12345", "-contactName:Ann Lee <ann@example.org>", "-tray", "-exlog" });

            Assert.Equal("12345", StartParameters._phoneNumber);
            Assert.Equal("Ann Lee", StartParameters._contactName);
            Assert.True(StartParameters._startInTray);
            Assert.True(ApplicationParametr.ExtendetLogging);
        }

        [Fact]
        public void AKeyedOptionNeedsTwoCharactersAfterItsSeparator()
        {
            StartParameters.ReadParameters(new[] { "-contactId:77" });
            StartParameters.ReadParameters(new[] { "-contactId:8" });

            Assert.Equal("77", StartParameters._contactId);
        }
    }
}
