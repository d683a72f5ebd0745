// The licence decision of LicenseBridge while its own pieces (src/Licensing2) stay out of the build:
// it grants only what the program's licence state grants (024's AppLicenseProvider: a valid licence).
using System;
using System.ComponentModel;

namespace Licensing2
{
    internal partial class LicenseBridge : LicenseProvider
    {
        public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            return new Licensing.AppLicenseProvider().GetLicense(context, type, instance, allowExceptions);
        }
    }
}
