using Tools.Common;
using Xunit;

namespace Tests.Tools
{
    public class WinRegistryTests
    {
        [Fact]
        public void SetThenGetReturnsTheValue()
        {
            const string key = @"Software\ToolsTests";
            WinRegistry.SetRegKey(key, "Name", "value");
            Assert.Equal("value", WinRegistry.GetRegKey(key, "Name", "default"));
            Assert.Equal("default", WinRegistry.GetRegKey(key + @"\Missing", "Name", "default"));
        }
    }
}
