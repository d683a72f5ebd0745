using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Resources;
using ElleLia.Common;
using Komnicator.Loader;
using Xunit;

namespace Tests.KomnicatorLoader
{
    /// <summary>
    /// The start's steps before its window that run without WPF, as Program takes them.
    /// </summary>
    public class LoaderStartTests
    {
        [Fact]
        public void TheDatabaseIsCopiedToTheUsersFolderOnceAndThenFound()
        {
            string db;
            Assert.True(ApplicationFolders.CheckAndCreateDB(out db));
            Assert.True(File.Exists(db));
            Assert.StartsWith(ApplicationFolders.GWTalkProfilerFolder, db);

            // A later start keeps the user's copy instead of the seed.
            var stamp = new DateTime(2001, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            File.SetLastWriteTimeUtc(db, stamp);
            string again;
            Assert.True(ApplicationFolders.CheckAndCreateDB(out again));
            Assert.Equal(db, again);
            Assert.Equal(stamp, File.GetLastWriteTimeUtc(again));
        }

        [Fact]
        public void TheStyleDictionaryLiesWhereTheStartLoadsItFrom()
        {
            // pack://application:,,,/Style/WindowsStyle.xaml is the compiled style/windowsstyle.baml.
            var exe = typeof(StartParameters).Assembly;
            using (var reader = new ResourceReader(exe.GetManifestResourceStream(exe.GetName().Name + ".g.resources")))
            {
                Assert.Contains("style/windowsstyle.baml", reader.Cast<DictionaryEntry>().Select(e => (string)e.Key));
            }
        }
    }
}
