using System.IO;
using System.Reflection;

namespace ElleLia.Properties
{
    /// <summary>
    /// Resources embedded in the assembly: the country phone code table and the restarter program.
    /// </summary>
    internal static class Resources
    {
        internal static string XMLCountryPhoneCode
        {
            get
            {
                using (Stream stream = GetStream("ElleLia.Properties.XMLCountryPhoneCode.xml"))
                using (var reader = new StreamReader(stream))
                {
                    return reader.ReadToEnd();
                }
            }
        }

        internal static byte[] KomnicatorRestarter
        {
            get
            {
                using (Stream stream = GetStream("ElleLia.Properties.KomnicatorRestarter.exe"))
                using (var memory = new MemoryStream())
                {
                    stream.CopyTo(memory);
                    return memory.ToArray();
                }
            }
        }

        private static Stream GetStream(string name)
        {
            Stream stream = typeof(Resources).Assembly.GetManifestResourceStream(name);
            if (stream == null)
            {
                throw new FileNotFoundException("Resource not found", name);
            }
            return stream;
        }
    }
}
