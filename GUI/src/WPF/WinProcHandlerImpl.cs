/*
 * Hooks the Win32 message loop of a WPF window and turns selected window messages into .NET events
 * or direct actions. The constructor's Init stores the window handle in MainViewModel.Instance and
 * adds WndProc as a hook on the window's HwndSource, so the window must already have a native
 * handle when this object is built. WndProc checks each message in a fixed order: the tray
 * context-menu message, the show and copy-data requests from another started instance, device
 * changes, jump-list commands, and the restarter signal. Dispose releases the HwndSource the hook
 * was added to.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using GUI.WPF.ViewModel;
using NLog;
using ElleLia.Common;

namespace GUI.WPF 
{
	public class WinProcHandlerImpl : IWinProcHandler , IDisposable
    {
        #region Fields

        /// <summary>
        /// Message value and wParam pair that WndProc treats as a request to open the window's
        /// SystemMenu.
        /// </summary>
        private const uint WM_SYSTEM_MENU = 164;
        private const uint TRAY_CONTEXT_MENU_SHOW = 2;

        private static readonly Logger RLogger;
        private readonly Window _window;
        private HwndSource source;
        #endregion Fields

        #region Constructors

        static WinProcHandlerImpl()
		{
			RLogger = LogManager.GetCurrentClassLogger();
        }

        public WinProcHandlerImpl(Window window)
        {
            _window = window;
            Init();
        }

        #endregion Constructors

        #region Private methods

        /// <summary>
        /// Reads the handle through WindowInteropHelper; if the window has no native handle yet,
        /// Handle is zero, FromHwnd returns null and AddHook throws.
        /// </summary>
        private void Init()
        {
            var wih = new WindowInteropHelper(_window);
            MainViewModel.Instance.MainIntPtr = wih.Handle;
            source = HwndSource.FromHwnd(wih.Handle);
            source.AddHook(WndProc);
        }

        /// <summary>
        /// Returning early with handled set stops WPF from passing the message on; messages that
        /// fall through every check return zero with handled left as WPF passed it or as
        /// ProcessJumpListMessages set it.
        /// </summary>
        public IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            if (msg == WM_SYSTEM_MENU && wParam.ToInt32() == TRAY_CONTEXT_MENU_SHOW)
            {
                ShowContextMenu();
                handled = true;
                return IntPtr.Zero;
            }

            if (msg == WinAPI.WM_SHOWME)
            {
                // first instance received request to show up
                RLogger.Log(LogLevel.Debug, "Started second instance. WinProcHandlerImpl received WM_SHOWME. Activating.");
                OnActivateRequest(this, EventArgs.Empty);
                handled = true;
                return IntPtr.Zero;
            }
            if (msg == WinAPI.WM_COPYDATA)
            {
                RLogger.Log(LogLevel.Debug, "Started second instance. WinProcHandlerImpl received WM_COPYDATA. Activating.");
                try
                {
                    // Copies the struct that lParam points to and reads its num string, which
                    // becomes the event payload; a failure here is only logged, and the message
                    // then continues through the remaining checks without being marked handled.
                    var cds = (WinAPI.COPYDATASTRUCT)Marshal.PtrToStructure(lParam, typeof(WinAPI.COPYDATASTRUCT));
                    RLogger.Log(LogLevel.Debug, "Started second instance. Getting number - {0}. Activating.", cds.num);
                    OnActivateWithNumber(this, new EventArgs<string>(cds.num));
                    handled = true;
                    return IntPtr.Zero;
                }
                catch (Exception ex)
                {
                    RLogger.Log(LogLevel.Error, ex);
                }
            }
            // Device changes raise OnDeviceChanged but leave handled untouched, so the message
            // still reaches default processing.
            if (msg == WinAPI.WM_DevChanged)
            {
                if (OnDeviceChanged != null)
                {
                    OnDeviceChanged(this, new EventArgs());
                }
            }

            // Runs for every message not returned above, including the device-change message.
            ProcessJumpListMessages(msg, ref handled);

            if (msg == WinAPI.WM_RESTARTERREADY)
            {
                //Kill this process to be able to restart other one
                Environment.Exit(0);
            }
            return IntPtr.Zero;
        }

        /// <summary>
        /// Does nothing unless the window is a MainWindow with a SystemMenu; the menu is placed
        /// relative to the window and opened.
        /// </summary>
        private void ShowContextMenu()
        {
            var window = _window as MainWindow;
            if (null == window)
                return;

            if (null != window.SystemMenu)
            {
                window.SystemMenu.PlacementTarget = _window;
                window.SystemMenu.IsOpen = true;
            }
        }

        /// <summary>
        /// Acts only when the FSavedServersInJumpList setting is on; handled is set true first and
        /// reset to false if msg matches none of the six jump-list messages, so unrelated messages
        /// are not swallowed.
        /// </summary>
        private void ProcessJumpListMessages(int msg, ref bool handled)
        {
            if (false == Properties.Settings.Default.FSavedServersInJumpList)
                return;

                // for jumplist we open main window anyway
                handled = true;

                if (msg == WinAPI.WM_SHOWSETTINGS)
                {
                    OnShowSettings(this, EventArgs.Empty);
                }
                else if (msg == WinAPI.WM_SETONLINE)
                {
                    OnSetOnline(this, EventArgs.Empty);
                }
                else if (msg == WinAPI.WM_SETOAWAY)
                {
                    OnSetAway(this, EventArgs.Empty);
                }
                else if (msg == WinAPI.WM_SETDISTURB)
                {
                    OnSetDisturb(this, EventArgs.Empty);
                }
                else if (msg == WinAPI.WM_SETINVISIBLE)
                {
                    OnSetInvisible(this, EventArgs.Empty);
                }
                else if (msg == WinAPI.WM_SETOFFLINE)
                {
                    OnSetOffline(this, EventArgs.Empty);
                }
                else
                {
                    handled = false;
                }
        }

        #endregion Private methods

        #region Events

        /// <summary>
        /// Each event starts with an empty delegate, so raising it needs no null check even with no
        /// subscribers.
        /// </summary>
        public event EventHandler OnActivateRequest = delegate { };
        public event EventHandler<EventArgs<string>> OnActivateWithNumber = delegate { };

        public event EventHandler OnShowSettings = delegate { };
        public event EventHandler OnSetOnline = delegate { };
        public event EventHandler OnSetOffline = delegate { };
        public event EventHandler OnSetAway = delegate { };
        public event EventHandler OnSetDisturb = delegate { };
        public event EventHandler OnSetInvisible = delegate { };

        public event EventHandler OnDeviceChanged = delegate { };



		#endregion Events

		#region IDisposable implementation

		/// <summary>
		/// Releases the HwndSource found in Init and does nothing if Init never assigned it.
		/// </summary>
		public void Dispose()
	    {
		    if (source != null)
			    source.Dispose();
	    }

	    #endregion IDisposable implementation
    }
}
