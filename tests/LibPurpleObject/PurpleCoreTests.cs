using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using LibPurpleObject;
using Xunit;

namespace Tests.LibPurpleObject
{
    public class PurpleCoreTests
    {
        // Every job (log-in, buddy list, messages, presence, file transfer) starts at PurpleCore.Init, whose
        // UI ops need Utf8Marshaler; that class is behind the trial check, which grants nothing here.
        [Fact]
        public void Init_IsStoppedByTheTrialCheck()
        {
            var ex = Assert.ThrowsAny<Exception>(() => PurpleCore.Init(false));
            while (ex.InnerException != null && !(ex is LicenseException))
            {
                ex = ex.InnerException;
            }
            var licence = Assert.IsType<LicenseException>(ex);
            Assert.Equal(typeof(Utf8Marshaler), licence.LicensedType);
        }
    }

    public class PurpleAccountUiOpsImplTests
    {
        [DllImport("libpurple.so.0")]
        private static extern IntPtr purple_accounts_get_ui_ops();

        // libpurple keeps the ops it was given and calls status_changed through them when it loads accounts again.
        [Fact]
        public void Dispose_TakesTheFreedOpsBackFromLibpurple()
        {
            var ops = new PurpleAccountUiOpsImpl(IntPtr.Zero);
            ops.Init(true, true, true, true, true);
            ops.Dispose();
            Assert.Equal(IntPtr.Zero, purple_accounts_get_ui_ops());
        }
    }

    public class PurpleBuddyPoviderTests
    {
        // libpurple's thread adds presences while the pool thread that ran the last update looks at the queue.
        [Fact]
        public void PresenceQueue_RunsAnUpdateAddedWhileTheLastOneFinishes()
        {
            var queue = new PurpleBuddyPovider.QueuePresence();
            int done = 0;
            var presence = new PurpleBuddyPovider.Presence { BuddyUpdate = buddy => Interlocked.Increment(ref done) };
            for (int i = 1; i <= 50000; i++)
            {
                Thread.SpinWait(i % 100);
                queue.AddQueue(presence);
                var wait = Stopwatch.StartNew();
                while (Volatile.Read(ref done) < i && wait.ElapsedMilliseconds < 2000) { }
                Assert.Equal(i, Volatile.Read(ref done));
            }
        }
    }
}
