using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace Tests.MachineConfig
{
    public class MachineConfigTests
    {
        private static int SqliteEntries(string path)
        {
            return XElement.Load(path).Descendants("DbProviderFactories").First().Elements("add")
                .Count(e => (string)e.Attribute("name") == "SQLite Data Provider");
        }

        private static void RunProgram()
        {
            var exe = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "MachineConfig.exe");
            using (var process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false }))
            {
                Assert.True(process.WaitForExit(60000));
                Assert.Equal(0, process.ExitCode);
            }
        }

        [Fact]
        public void AddsTheSqliteProviderOnceToTheMachineConfiguration()
        {
            var path = System.Runtime.InteropServices.RuntimeEnvironment.SystemConfigurationFile;
            var original = File.ReadAllText(path);
            try
            {
                if (SqliteEntries(path) > 0)
                {
                    var xml = XElement.Load(path);
                    xml.Descendants("DbProviderFactories").First().Elements("add")
                        .Where(e => (string)e.Attribute("name") == "SQLite Data Provider").Remove();
                    xml.Save(path);
                }
                RunProgram();
                Assert.Equal(1, SqliteEntries(path));
                RunProgram();
                Assert.Equal(1, SqliteEntries(path));
            }
            finally
            {
                File.WriteAllText(path, original);
            }
        }
    }
}
