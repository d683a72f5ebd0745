using System;
using System.Windows.Interop;

namespace GUI.WPF.Screenshot.HotKey
{
    /// <summary>
    /// The system-wide screenshot hot key, Ctrl+PrintScreen: registered with user32 for the UI thread,
    /// it calls the action each time it is pressed. Registration failing throws, as HotKeyRegistrator expects.
    /// </summary>
    public class HotKey : IDisposable
    {
        private const int WmHotKey = 0x0312;
        private const uint VkSnapshot = 0x2C;
        private static int _lastId;

        private readonly Action<HotKey> _action;
        private readonly int _id;

        public HotKey(Action<HotKey> action)
        {
            _action = action;
            _id = ++_lastId;
            if (!User32.RegisterHotKey(IntPtr.Zero, _id, (uint)(KeyModifier.Ctrl | KeyModifier.NoRepeat), VkSnapshot))
                throw new InvalidOperationException("The screenshot hot key can't be registered");
            ComponentDispatcher.ThreadFilterMessage += OnThreadFilterMessage;
        }

        private void OnThreadFilterMessage(ref MSG msg, ref bool handled)
        {
            if (handled || msg.message != WmHotKey || (int)msg.wParam != _id)
                return;
            _action?.Invoke(this);
            handled = true;
        }

        public void Dispose()
        {
            ComponentDispatcher.ThreadFilterMessage -= OnThreadFilterMessage;
            User32.UnregisterHotKey(IntPtr.Zero, _id);
        }
    }
}
