using System;
using System.ComponentModel;

namespace egkUGlTX0DmktRqHEE
{
    /// <summary>
    /// Licence provider of the licensed controls (NumericTextBox, DateSelector, GroupBoxEx,
    /// DatagridViewCheckBoxHeaderCell). It may only grant what the product's own licence state
    /// (SkyLock.LicenseManager) grants. No part holds that state yet, so it grants nothing:
    /// LicenseManager.Validate of these controls fails with a LicenseException.
    /// </summary>
    internal class LicenseCtrlProvider : LicenseProvider
    {
        public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            return null;
        }
    }
}
