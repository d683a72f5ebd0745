/*
 * Supplies the fixed license file name.
 */
namespace ElleLia.Common
{
    public static class LicenseHalper
    {
        private const string RLicenseFileName = "license.license";

        public static string LicenseFileName
        {
            get { return RLicenseFileName; }
        }
    }
}
