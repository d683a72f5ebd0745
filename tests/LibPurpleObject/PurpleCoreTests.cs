using System;
using System.ComponentModel;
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
}
