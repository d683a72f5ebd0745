using PelnoTro.Resources;
using Xunit;

namespace Tests.Tools
{
    public class ResourceMapTests
    {
        [Fact]
        public void MapLoadsEveryImage()
        {
            Assert.NotNull(ResourceMap.RCloseNormal);
            Assert.NotNull(ResourceMap.RErrorProviderIcon);
            Assert.NotNull(ResourceMap.ROpenFileFolder);
        }
    }
}
