// The licence decision of the providers whose pieces carry their state but not GetLicense: each
// grants only what the program's licence state grants (see Protection.GuardLicenseProvider).
using System;
using System.ComponentModel;

namespace egkUGlTX0DmktRqHEE
{
    internal partial class eV2KpXFBxUd2YTmGSA : LicenseProvider
    {
        public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            return global::Protection.GuardLicenseProvider.Grant(type, instance, allowExceptions);
        }
    }
}

namespace Protection
{
    internal partial class TrialLicenseProvider : LicenseProvider
    {
        public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            return GuardLicenseProvider.Grant(type, instance, allowExceptions);
        }
    }
}

namespace LicenseProtection
{
    internal partial class ProtectionProvider : LicenseProvider
    {
        public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            return global::Protection.GuardLicenseProvider.Grant(type, instance, allowExceptions);
        }
    }
}

namespace gwconnect2.Licensing
{
    internal partial class ActivationLicenseProvider : LicenseProvider
    {
        public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            return global::Protection.GuardLicenseProvider.Grant(type, instance, allowExceptions);
        }
    }
}
