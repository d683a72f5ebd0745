namespace egkUGlTX0DmktRqHEE
{
    /// <summary>
    /// The obfuscated licence provider name that BuddyRestricter and Sharder carry; 009 holds its own
    /// internal copy. Here it is the program's WPF licence provider.
    /// </summary>
    internal partial class eV2KpXFBxUd2YTmGSA : GUI.WPF.Licensing.WpfRadLicenseProvider
    {
    }
}

namespace GUI.WPF
{
    /// <summary>
    /// The obfuscator's probe left in ScreenCaptureByDirectX11. Its hidden runtime is not in the tree
    /// and is not recreated: it reports that no register is running (as ObfuscatorRuntime.cs does).
    /// </summary>
    internal static class HandleSkylock
    {
        internal static bool isRegisterRuning(int position)
        {
            return false;
        }
    }
}
