using System;
using System.Diagnostics;
using System.Reflection;

namespace ElleLia.GUI
{
    /// <summary>
    /// The running program as a whole: a restart starts a new copy with the same arguments and ends this one.
    /// </summary>
    public static class MainApplication
    {
        public static void RestartApplication()
        {
            string[] args = Environment.GetCommandLineArgs();
            string arguments = args.Length > 1 ? string.Join(" ", args, 1, args.Length - 1) : string.Empty;
            Process.Start(Assembly.GetEntryAssembly().Location, arguments);
            Environment.Exit(0);
        }
    }
}
