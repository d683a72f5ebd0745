using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using ElleLia.Common;

namespace SaveWindowPosition
{
    /// <summary>
    /// Keeps a window's size and/or place between runs under a name: restored when the window is made, saved when
    /// it closes, in a small file of the user's profile folder (name=left;top;width;height a line).
    /// </summary>
    internal class WindowSizePositionSaver
    {
        private static readonly object RLock = new object();
        private readonly Window _window;
        private readonly string _name;
        private readonly SaverOption _option;

        public WindowSizePositionSaver(Window window, string name, SaverOption option)
        {
            _window = window;
            _name = name;
            _option = option;
            Restore();
            _window.Closing += (s, e) => Save();
        }

        internal static string FilePath
        {
            get { return Path.Combine(ApplicationFolders.GWTalkProfilerFolder, "WindowPositions.txt"); }
        }

        private void Restore()
        {
            Rect rect;
            if (!Read().TryGetValue(_name, out rect))
            {
                return;
            }
            if (_option != SaverOption.OnlySize && IsOnScreen(rect))
            {
                _window.WindowStartupLocation = WindowStartupLocation.Manual;
                _window.Left = rect.Left;
                _window.Top = rect.Top;
            }
            if (_option != SaverOption.OnlyLocation && rect.Width > 0 && rect.Height > 0)
            {
                _window.Width = rect.Width;
                _window.Height = rect.Height;
            }
        }

        private void Save()
        {
            if (_window.WindowState != WindowState.Normal)
            {
                return;
            }
            lock (RLock)
            {
                Dictionary<string, Rect> all = Read();
                all[_name] = new Rect(_window.Left, _window.Top, _window.ActualWidth, _window.ActualHeight);
                try
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
                    File.WriteAllLines(FilePath, all.Select(p => string.Format(CultureInfo.InvariantCulture, "{0}={1};{2};{3};{4}",
                        p.Key, p.Value.Left, p.Value.Top, p.Value.Width, p.Value.Height)));
                }
                catch (IOException)
                {
                }
                catch (UnauthorizedAccessException)
                {
                }
            }
        }

        private static Dictionary<string, Rect> Read()
        {
            var result = new Dictionary<string, Rect>();
            if (!File.Exists(FilePath))
            {
                return result;
            }
            foreach (string line in File.ReadAllLines(FilePath))
            {
                int eq = line.IndexOf('=');
                string[] parts = eq > 0 ? line.Substring(eq + 1).Split(';') : new string[0];
                double[] values;
                if (parts.Length == 4 && TryParse(parts, out values))
                {
                    result[line.Substring(0, eq)] = new Rect(values[0], values[1], values[2], values[3]);
                }
            }
            return result;
        }

        private static bool TryParse(string[] parts, out double[] values)
        {
            values = new double[parts.Length];
            for (int i = 0; i < parts.Length; i++)
            {
                if (!double.TryParse(parts[i], NumberStyles.Float, CultureInfo.InvariantCulture, out values[i]))
                {
                    return false;
                }
            }
            return true;
        }

        private static bool IsOnScreen(Rect rect)
        {
            return rect.Left < SystemParameters.VirtualScreenLeft + SystemParameters.VirtualScreenWidth
                   && rect.Top < SystemParameters.VirtualScreenTop + SystemParameters.VirtualScreenHeight
                   && rect.Right > SystemParameters.VirtualScreenLeft
                   && rect.Bottom > SystemParameters.VirtualScreenTop;
        }
    }
}
