using System;
using System.ComponentModel;

namespace Licensing2
{
    /// <summary>
    /// Trial licence provider of Utf8Marshaler and the file-transfer requests. The rest of this class
    /// (TrialLicenseProvider.cs: trial settings, usage state, host bridge and the encoded string table it
    /// reads) is hidden and incomplete in the tree, so that file stays out of the build. Without the
    /// trial state nothing can be granted: the check refuses and LicenseManager.Validate throws.
    /// </summary>
    internal partial class TrialLicenseProvider : LicenseProvider
    {
        public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            return null;
        }
    }
}
