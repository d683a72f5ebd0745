using System;
using System.ComponentModel;

namespace GWConnect2
{
    /// <summary>
    /// Define the LicenseProvider class.
    /// </summary>
    public class LicFileLicenseProvider : LicenseProvider
    {
        // Method to get a license.
        public override License GetLicense(LicenseContext lcontext, Type lcType, object lcInstance, bool lcAllowExceptions)
        {
            return null;
        }
    }
}
