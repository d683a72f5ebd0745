using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Tests.KomnicatorRestarter
{
    public class RestarterTests
    {
        [Fact]
        public void WithoutARunningClientItReportsAndEnds()
        {
            var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "KomnicatorRestarter.exe");
            var info = new ProcessStartInfo("mono", "\"" + exe + "\" 1025 0") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            using (var process = Process.Start(info))
            {
                var output = process.StandardOutput.ReadToEnd() + process.StandardError.ReadToEnd();
                Assert.True(process.WaitForExit(60000));
                Assert.Contains("An error occurred!!!", output);
            }
        }
    }
}
