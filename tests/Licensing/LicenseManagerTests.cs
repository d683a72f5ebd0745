using System.IO;
using ElleLia.Common;
using SkyLock;
using Xunit;

namespace Tests.Licensing
{
    public class LicenseManagerTests
    {
        [Fact]
        public void WithoutALicenceTheClientRunsFreeAndNoFeatureIsAllowed()
        {
            LicenseManager.DeleteLicense();
            LicenseManager.CheckLicense();

            Assert.True(LicenseManager.IsFreeMode);
            Assert.False(LicenseManager.IsValidLicense);
            Assert.Equal(LicenseMode.StaticFreeware, LicenseManager.LicenseStatus.Mode);
            Assert.False(LicenseManager.IsAllowed(AllowedFeature.RSipObject));
            Assert.False(LicenseManager.IsAllowed(AllowedFeature.RXmppAccounts, 1));
        }

        [Fact]
        public void ASavedLicenceFileThatIsNotVerifiedLeavesTheFreeMode()
        {
            var path = Path.Combine(ApplicationFolders.GetLocalLicenseFilePath(), LicenseHalper.LicenseFileName);
            try
            {
                LicenseManager.SaveLicense(path, new byte[] { 1, 2, 3, 4 });

                Assert.True(File.Exists(path));
                Assert.True(LicenseManager.IsFreeMode);
                Assert.False(LicenseManager.IsAllowed(AllowedFeature.RSendSmsEventsToGw));
            }
            finally
            {
                LicenseManager.DeleteLicense();
            }
            Assert.False(File.Exists(path));
        }
    }
}
