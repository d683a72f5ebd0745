namespace GUI
{
    /// <summary>Which edition of the client runs, from the product's licence state (SkyLock.LicenseManager):
    /// the professional features need a licence that allows them; without a valid licence the client is the
    /// home (free-mode) edition.</summary>
    public class GenericController
    {
        private static readonly GenericController RInstance = new GenericController();

        public static GenericController Instance
        {
            get { return RInstance; }
        }

        public bool IsProVersion(string feature)
        {
            return SkyLock.LicenseManager.IsAllowed(feature);
        }

        public bool IsHomeVersion()
        {
            return !SkyLock.LicenseManager.IsValidLicense;
        }
    }
}
