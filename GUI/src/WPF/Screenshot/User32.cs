/*
 * Declares static P/Invoke bindings to user32 functions for registering and unregistering global
 * hotkeys, releasing device contexts, and reading or writing system parameters.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace GUI.WPF.Screenshot
{
	internal class User32
	{
		[DllImport("user32.dll", EntryPoint = "RegisterHotKey")]
		[SuppressUnmanagedCodeSecurity]
		public static extern bool RegisterHotKey(IntPtr hWnd, int id, uint fsModifiers, uint vlc);

		[DllImport("user32.dll", EntryPoint = "UnregisterHotKey")]
		[SuppressUnmanagedCodeSecurity]
		public static extern bool UnregisterHotKey(IntPtr hWnd, int id);

		[DllImport("user32.dll", EntryPoint = "ReleaseDC")]
		[SuppressUnmanagedCodeSecurity]
		public static extern int ReleaseDC(IntPtr hwnd, IntPtr dc);

		/// <summary>
		/// Uses the same native entry point as the setter below, but pvParam is passed by ref so
		/// the call can write the queried value back into it.
		/// </summary>
		[DllImport("user32.dll", EntryPoint = "SystemParametersInfo")]
		public static extern bool SystemParametersInfoGet(uint uiAction, uint uiParam, ref uint pvParam, uint fWinIni);

		[DllImport("user32.dll", EntryPoint = "SystemParametersInfo")]
		public static extern bool SystemParametersInfoSet(uint uiAction, uint uiParam, uint pvParam, uint fWinIni);
	}
}
