using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Tools.Base.GUI
{
    public static class ControlHelper
    {
        private const int RSetRedraw = 11;

        [DllImport("user32.dll", EntryPoint = "SendMessageA", ExactSpelling = true, CharSet = CharSet.Ansi)]
        private static extern int SendMessage(IntPtr windowHandle,
                                                  int message,
                                                  int wParameter,
                                                  int lParameters);

        public static void SuspendDrawing(this Control target)
        {
            SendMessage(target.Handle, RSetRedraw, 0, 0);
        }

        public static void ResumeDrawing(this Control target)
        {
            ResumeDrawing(target, true);
        }

        public static void ResumeDrawing(this Control target, bool redraw)
        {
            SendMessage(target.Handle, RSetRedraw, 1, 0);
            if (redraw)
            {
                target.Refresh();
            }
        }
    }
}
