// Stand-in for Hardcodet.NotifyIcon.Wpf (namespace Hardcodet.Wpf.TaskbarNotification), which no registry here serves:
// the WPF tray icon the main window and WpfTrayNotificator use, over the framework's own WinForms NotifyIcon.
using System;
using System.Drawing;
using System.Windows;

namespace Hardcodet.Wpf.TaskbarNotification
{
    public enum BalloonIcon
    {
        None,
        Info,
        Warning,
        Error
    }

    /// <summary>A tray icon: shows Icon in the notification area, opens ContextMenu on a right click, shows balloon tips.</summary>
    public class TaskbarIcon : FrameworkElement, IDisposable
    {
        private readonly System.Windows.Forms.NotifyIcon _notifyIcon = new System.Windows.Forms.NotifyIcon();

        public TaskbarIcon()
        {
            Visibility = Visibility.Collapsed;
            _notifyIcon.MouseUp += (s, e) =>
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Right && ContextMenu != null)
                    ContextMenu.IsOpen = true;
                if (e.Button == System.Windows.Forms.MouseButtons.Left && TrayLeftMouseUp != null)
                    TrayLeftMouseUp(this, new RoutedEventArgs());
            };
            _notifyIcon.MouseDoubleClick += (s, e) =>
            {
                if (TrayMouseDoubleClick != null)
                    TrayMouseDoubleClick(this, new RoutedEventArgs());
            };
        }

        public event RoutedEventHandler TrayLeftMouseUp;

        public event RoutedEventHandler TrayMouseDoubleClick;

        public Icon Icon
        {
            get { return _notifyIcon.Icon; }
            set
            {
                _notifyIcon.Icon = value;
                _notifyIcon.Visible = value != null;
            }
        }

        public void ShowBalloonTip(string title, string message, BalloonIcon symbol)
        {
            _notifyIcon.ShowBalloonTip(5000, title, message, (System.Windows.Forms.ToolTipIcon)symbol);
        }

        public void Dispose()
        {
            _notifyIcon.Dispose();
        }
    }
}
