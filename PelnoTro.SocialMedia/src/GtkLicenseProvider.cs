/*
 * Stand-in for the vendor's licence provider named by LinkedInGlobal and LinkedInGroup. The vendor's
 * licence check can't be had, so this provider grants no licence: LicenseManager.Validate fails.
 */
using System;
using System.ComponentModel;

namespace PelnoTro.SocialMedia
{
    public class GtkLicenseProvider : LicenseProvider
    {
        public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            return null;
        }
    }
}
