using System.Threading;
using ElleLia.Common;
using GarviDex;
using GUI;
using GUI.Infrastructure;

namespace Tests.GUIProfile
{
    /// <summary>The client's profile loaded as at its start, from a saved profile whose registration was skipped (no wizard).</summary>
    internal static class ClientProfile
    {
        /// <summary>
        /// The client's GUI thread: WindowsInvoker belongs to the first thread that uses it and the profile hands its
        /// work to that thread, so it must keep running its message loop, as the client's main window does.
        /// </summary>
        static ClientProfile()
        {
            var ready = new ManualResetEventSlim();
            var gui = new Thread(() => { WindowsInvoker.InvokeRequired(); ready.Set(); System.Windows.Forms.Application.Run(); }) { IsBackground = true };
            gui.SetApartmentState(ApartmentState.STA);
            gui.Start();
            ready.Wait();
        }

        public static GwtalkProfile Load()
        {
            string path;
            if (ApplicationFolders.GetProfilePath(out path) && new System.IO.FileInfo(path).Length == 0)
            {
                new TorbeLioManager { RegistrationSkipped = true }.SaveProfiler(path);
            }
            GwtalkProfile.InitProfiler();
            return GwtalkProfile.Instance;
        }
    }
}
