// The taskbar jump list of the main window and the message that a jump-list launch hands to the
// running copy (received in WinProcHandlerImpl). Both need the Windows shell and user32.
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Shell;
using ElleLia.Common;

namespace TaskBar
{
    public static class TaskBarMessage
    {
        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool SendNotifyMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Sends the message to the window with this exact title.
        /// </summary>
        public static void SendNotifyMessage(string windowTitle, int messageId)
        {
            int windowHandle = WinAPI.GetWindowId(null, windowTitle);
            if (windowHandle != 0)
            {
                SendNotifyMessage((IntPtr)windowHandle, messageId, IntPtr.Zero, IntPtr.Zero);
            }
        }
    }

    /// <summary>
    /// Jump-list tasks that start the program with a switch; the new copy forwards the switch.
    /// </summary>
    public class UserTaskBar
    {
        private static readonly string[,] RTasks =
        {
            { "Settings", "-settings" },
            { "Online", "-online" },
            { "Away", "-away" },
            { "Do not disturb", "-disturb" },
            { "Invisible", "-invisible" },
            { "Offline", "-offline" }
        };

        public void InitDefaultTaskBar()
        {
            var jumpList = new JumpList();
            string exe = Assembly.GetEntryAssembly().Location;
            for (int i = 0; i < RTasks.GetLength(0); i++)
            {
                jumpList.JumpItems.Add(new JumpTask
                {
                    Title = RTasks[i, 0],
                    Arguments = RTasks[i, 1],
                    ApplicationPath = exe,
                    IconResourcePath = exe
                });
            }
            JumpList.SetJumpList(Application.Current, jumpList);
        }

        public void DeleteAllTaskBar()
        {
            var jumpList = JumpList.GetJumpList(Application.Current);
            if (jumpList == null) return;
            jumpList.JumpItems.Clear();
            jumpList.Apply();
        }
    }
}
