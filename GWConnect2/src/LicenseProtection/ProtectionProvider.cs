/*
 * Declares the shared and per-instance state of a licence provider along with the native Windows
 * functions it calls. There are two sets of file calls: CreateFileHandle returns a uint handle
 * that GetFileSize, ReadFile, WriteFile and CloseHandle accept, while CreateFile returns an IntPtr
 * that none of those take. The timer, start time, cached strings and byte arrays are static, so
 * all instances share them. The four state words and the bit buffer belong to each instance.
 */
using System;

namespace LicenseProtection
{
    [System.ComponentModel.DesignTimeVisible(false)]
    internal partial class ProtectionProvider : System.ComponentModel.LicenseProvider
    {
        private const int SeedConstant = 1718264361;
        /// <summary>
        /// Maps an int into the range [0,1). int.MaxValue, 2147483647, times this factor is about
        /// 0.9999999995, so a non-negative int never reaches 1.
        /// </summary>
        private const double IntToDoubleFactor = 4.656612873077393e-10;
        /// <summary>
        /// Does the same for a uint. uint.MaxValue, 4294967295, times this factor is about
        /// 0.99999999977.
        /// </summary>
        private const double UIntToDoubleFactor = 2.3283064365386963e-10;
        private const uint SeedY = 842502087;
        private const uint SeedZ = 3579807591;
        private const uint SeedW = 273326509;
        /// <summary>
        /// These are Win32 access masks, each a single high bit, so OR-ing GenericRead with
        /// GenericWrite requests both kinds of access.
        /// </summary>
        private const uint GenericWrite = 1073741824;
        private const uint GenericRead = 2147483648;
        /// <summary>
        /// Share flags combine by OR, so a value of 3 lets other handles read and write while this
        /// one stays open.
        /// </summary>
        private const uint FileShareRead = 1;
        private const uint FileShareWrite = 2;
        /// <summary>
        /// These creation dispositions are exclusive values, not flags. CreateNew fails if the file
        /// exists, CreateAlways truncates it, OpenExisting fails if it is absent, and OpenAlways
        /// creates it when missing.
        /// </summary>
        private const uint CreateNew = 1;
        private const uint CreateAlways = 2;
        private const uint OpenExisting = 3;
        private const uint OpenAlways = 4;
        internal static object firstState = null;
        internal static object secondState = null;
        private static System.Collections.SortedList firstList = null;
        private static System.Collections.SortedList secondList = null;
        private static bool firstFlag = false;
        private static bool secondFlag = false;
        /// <summary>
        /// All four words are zero until something assigns them. As instance fields, each provider
        /// keeps its own set.
        /// </summary>
        private uint stateX = 0;
        private uint stateY = 0;
        private uint stateZ = 0;
        private uint stateW = 0;
        private uint bitBuffer = 0;
        internal static byte[] firstData = null;
        internal static byte[] secondData = null;
        internal static byte[] thirdData = null;
        internal static string dataPath = null;
        private static System.Timers.Timer checkTimer = null;
        private static System.DateTime startTime;
        private static byte[] cachedData = null;
        private static string firstText = null;
        internal static string secondText = null;
        internal static string thirdText = null;
        /// <summary>
        /// Each cached string has its own flag, so a loaded null can be told apart from a value
        /// that was never loaded.
        /// </summary>
        private static string cachedValue1 = null;
        private static bool cachedValue1Loaded = false;
        private static string cachedValue2 = null;
        private static bool cachedValue2Loaded = false;
        private static string cachedValue3 = null;
        private static bool cachedValue3Loaded = false;
        private static string cachedValue4 = null;
        private static bool cachedValue4Loaded = false;
        private static string cachedValue5 = null;
        private static bool cachedValue5Loaded = false;
        private static string cachedValue6 = null;
        private static bool cachedValue6Loaded = false;
        private static string cachedValue7 = null;
        private static bool cachedValue7Loaded = false;
        private static string cachedValue8 = null;
        private static bool cachedValue8Loaded = false;

        /// <summary>
        /// Passing false for p1 blocks mouse and keyboard input to window p0. The return value is
        /// true if the window was already disabled.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "EnableWindow")]
        internal static extern bool EnableWindow(IntPtr p0, bool p1);

        /// <summary>
        /// A zero p0 selects the current process's executable. p2 is the buffer capacity in
        /// characters, and the return value is the number of characters copied, or zero on failure.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "GetModuleFileName", SetLastError = true)]
        public static extern uint GetModuleFileName([System.Runtime.InteropServices.In]IntPtr p0, [System.Runtime.InteropServices.Out]System.Text.StringBuilder p1, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)]int p2);

        /// <summary>
        /// p1 becomes the exit code. Given the pseudo-handle from GetCurrentProcess, the call ends
        /// the caller's own process.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "TerminateProcess", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
        internal static extern bool TerminateProcess(IntPtr p0, int p1);

        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "GetCurrentProcess", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
        internal static extern IntPtr GetCurrentProcess();

        /// <summary>
        /// Only the low 32 bits of the size are returned. The high word is written through p1 when
        /// p1 is not zero.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32", EntryPoint = "GetFileSize", SetLastError = true)]
        private static extern uint GetFileSize(uint p0, IntPtr p1);

        /// <summary>
        /// A nonzero return means success. p3 receives the number of bytes actually read, which can
        /// be fewer than p2.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32", EntryPoint = "ReadFile", SetLastError = true)]
        private static extern uint ReadFile(uint p0, byte[] p1, uint p2, ref uint p3, IntPtr p4);

        [System.Runtime.InteropServices.DllImport("kernel32", EntryPoint = "CreateFile", SetLastError = true)]
        private static extern uint CreateFileHandle(string p0, uint p1, uint p2, IntPtr p3, uint p4, uint p5, IntPtr p6);

        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "CreateFile")]
        private static extern IntPtr CreateFile(string p0, uint p1, int p2, IntPtr p3, int p4, int p5, IntPtr p6);

        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "WriteFile", SetLastError = true)]
        private static extern bool WriteFile(uint p0, byte[] p1, uint p2, ref uint p3, IntPtr p4);

        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "CloseHandle", SetLastError = true)]
        private static extern bool CloseHandle(uint p0);

        /// <summary>
        /// Returns a Win32 error code, zero on success. p1 carries the buffer size in bytes.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("iphlpapi.dll", EntryPoint = "GetAdaptersInfo", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        internal static extern int GetAdaptersInfo(IntPtr p0, ref long p1);
    }
}
