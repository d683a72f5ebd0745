// Runs the stand-in for the vendor's SOAP services and its statistics/token service: VendorServices.exe [prefix] [data file].
using System;

namespace VendorServices
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:8741/";
            var data = args.Length > 1 ? args[1] : "vendor.xml";
            using (var server = new VendorServer(prefix, data))
            {
                server.Start();
                Console.WriteLine("Vendor services on " + prefix + "; Enter stops.");
                Console.ReadLine();
            }
        }
    }
}
