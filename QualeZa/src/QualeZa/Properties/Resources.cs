namespace QualeZa.Properties
{
    using System.IO;

    /// <summary>Embedded resources of the assembly.</summary>
    internal static class Resources
    {
        /// <summary>Client certificate for the WCF transport (Properties/Wcf.cer).</summary>
        internal static byte[] Wcf
        {
            get
            {
                using (var stream = typeof(Resources).Assembly.GetManifestResourceStream("QualeZa.Properties.Wcf.cer"))
                using (var memory = new MemoryStream())
                {
                    stream.CopyTo(memory);
                    return memory.ToArray();
                }
            }
        }
    }
}
