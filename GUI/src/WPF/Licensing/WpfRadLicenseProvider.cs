using System;
using System.ComponentModel;

namespace GUI.WPF.Licensing
{
    /// <summary>
    /// Licence provider of the WPF components that validate themselves (LicenseManager.Validate):
    /// it grants them only when the program's licence state allows the program to run, that is
    /// a valid licence or the free mode that SkyLock.LicenseManager gives without one; otherwise
    /// Validate throws a LicenseException.
    /// </summary>
    public class WpfRadLicenseProvider : LicenseProvider
    {
        public override System.ComponentModel.License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            if (SkyLock.LicenseManager.IsValidLicense || SkyLock.LicenseManager.IsFreeMode)
                return new ProgramLicense(type);
            return null;
        }

        private sealed class ProgramLicense : System.ComponentModel.License
        {
            private readonly string _key;

            public ProgramLicense(Type type)
            {
                _key = type.FullName;
            }

            public override string LicenseKey => _key;

            public override void Dispose()
            {
            }
        }
    }
}

namespace GUI.WPF
{
    /// <summary>The same provider under the names the commands use.</summary>
    public class licence : Licensing.WpfRadLicenseProvider
    {
    }

    public class FullLicenseProvider : Licensing.WpfRadLicenseProvider
    {
    }

    public class SkylockLicense : Licensing.WpfRadLicenseProvider
    {
    }
}
