using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;
using System.Windows.Interop;

namespace ElleLia.Common
{
    /// <summary>
    /// Window messages and the user32/userenv/kernel32 calls the program uses. Nothing here calls
    /// native code before one of the methods is called.
    /// </summary>
    public static class WinAPI
    {
        // Messages the program sends to its own running instance.
        private const int WM_APP = 0x8000;
        public const int WM_SHOWME = WM_APP + 1;
        public const int WM_RESTARTERREADY = WM_APP + 2;
        public const int WM_SHOWSETTINGS = WM_APP + 3;
        public const int WM_SETONLINE = WM_APP + 4;
        public const int WM_SETOAWAY = WM_APP + 5;
        public const int WM_SETDISTURB = WM_APP + 6;
        public const int WM_SETINVISIBLE = WM_APP + 7;
        public const int WM_SETOFFLINE = WM_APP + 8;

        public const int WM_COPYDATA = 0x004A;
        public const int WM_DevChanged = 0x0219;

        // WM_NCHITTEST results.
        public const int HTCAPTION = 2;
        public const int HTRIGHT = 11;
        public const int HTBOTTOM = 15;
        public const int HTBOTTOMRIGHT = 17;

        private const int GWL_STYLE = -16;
        private const int WS_MAXIMIZEBOX = 0x10000;
        private const int WS_MINIMIZEBOX = 0x20000;

        [StructLayout(LayoutKind.Sequential)]
        public struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            [MarshalAs(UnmanagedType.LPStr)]
            public string num;
        }

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool IsWindowVisible(IntPtr hWnd);

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool PostMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll", EntryPoint = "FindWindow")]
        public static extern int GetWindowId(string lpClassName, string lpWindowName);

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessage(int hWnd, int msg, int wParam, ref COPYDATASTRUCT lParam);

        [DllImport("user32.dll")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        [DllImport("kernel32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool SetProcessWorkingSetSize(IntPtr process, int minimumWorkingSetSize, int maximumWorkingSetSize);

        [DllImport("userenv.dll", EntryPoint = "GetProfilesDirectory", CharSet = CharSet.Unicode, SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool GetProfilesDirectoryNative(StringBuilder lpProfilesDir, ref int lpcchSize);

        /// <summary>
        /// Sends a text to another window through WM_COPYDATA.
        /// </summary>
        public static int SendWindowStringMessage(int hWnd, int wParam, string message)
        {
            var cds = new COPYDATASTRUCT
            {
                dwData = (IntPtr)100,
                cbData = Encoding.Default.GetByteCount(message) + 1,
                num = message
            };
            return SendMessage(hWnd, WM_COPYDATA, wParam, ref cds);
        }

        public static void HideMinimizeAndMaximizeButtons(Window window)
        {
            IntPtr hwnd = new WindowInteropHelper(window).Handle;
            int style = GetWindowLong(hwnd, GWL_STYLE);
            SetWindowLong(hwnd, GWL_STYLE, style & ~WS_MAXIMIZEBOX & ~WS_MINIMIZEBOX);
        }

        /// <summary>
        /// Gives the folder that holds the profiles of all users. Outside Windows this is the folder
        /// above the current user's home. Returns false, with the needed size, when the buffer is too small.
        /// </summary>
        public static bool GetProfilesDirectory(StringBuilder lpProfilesDir, ref int lpcchSize)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                return GetProfilesDirectoryNative(lpProfilesDir, ref lpcchSize);
            }

            string home = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
            string folder = Path.GetDirectoryName(home.TrimEnd(Path.DirectorySeparatorChar)) ?? home;
            if (lpcchSize <= folder.Length)
            {
                lpcchSize = folder.Length + 1;
                return false;
            }
            lpProfilesDir.Clear().Append(folder);
            return true;
        }
    }
}
