// Stand-in for the vendor's cloud services: runs both until Enter is pressed.
namespace CloudHistoryService
{
    using System;
    using System.Configuration;

    internal static class Program
    {
        private static void Main()
        {
            var settings = ConfigurationManager.AppSettings;
            HistoryStore.FilePath = settings["StoreFile"];
            using (new CloudServicesHost(settings["HistoryServiceUrl"], settings["LicenseServiceUrl"]))
            {
                Console.WriteLine("History: {0}  Licence: {1}  Store: {2}", settings["HistoryServiceUrl"], settings["LicenseServiceUrl"], settings["StoreFile"]);
                Console.ReadLine();
            }
        }
    }
}
