using System;
using System.ComponentModel;

namespace egkUGlTX0DmktRqHEE
{
    /// <summary>
    /// Licence provider of the licensed controls (NumericTextBox, DateSelector, GroupBoxEx,
    /// DatagridViewCheckBoxHeaderCell). It grants what the product's own licence state
    /// (SkyLock.LicenseManager) grants, through the application's licence provider, and no more.
    /// </summary>
    internal class LicenseCtrlProvider : LicenseProvider
    {
        public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            return new Licensing.AppLicenseProvider().GetLicense(context, type, instance, allowExceptions);
        }
    }
}
