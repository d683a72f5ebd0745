using System.Globalization;

namespace CommunicationProviders.Interfaces
{
    /// <summary>A size of a file, written the way people read it (bytes, KB, MB, GB).</summary>
    public struct FileSize
    {
        private static readonly string[] RUnits = { "B", "KB", "MB", "GB", "TB" };

        public FileSize(long bytes)
            : this()
        {
            Bytes = bytes;
        }

        public long Bytes { get; private set; }

        public override string ToString()
        {
            double value = Bytes;
            var unit = 0;
            while (value >= 1024 && unit < RUnits.Length - 1)
            {
                value /= 1024;
                unit++;
            }
            return unit == 0
                ? string.Format(CultureInfo.CurrentCulture, "{0} {1}", Bytes, RUnits[0])
                : string.Format(CultureInfo.CurrentCulture, "{0:0.#} {1}", value, RUnits[unit]);
        }
    }
}
