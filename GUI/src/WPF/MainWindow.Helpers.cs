using System.Drawing;
using System.Windows.Forms;

namespace GUI.WPF
{
    /// <summary>
    /// The audio devices that appeared while the client ran, found by the device thread.
    /// </summary>
    internal class ResultDeviceChange
    {
        public string Speaker { get; set; }

        public string Microphone { get; set; }
    }

    /// <summary>
    /// Moves a saved window position back onto the screens when the screens changed since.
    /// </summary>
    internal static class GuiPositionCalculator
    {
        public static Point GetVisibleLocation(Point location)
        {
            var screen = SystemInformation.VirtualScreen;
            var x = System.Math.Min(System.Math.Max(location.X, screen.Left), screen.Right - 100);
            var y = System.Math.Min(System.Math.Max(location.Y, screen.Top), screen.Bottom - 100);
            return new Point(x, y);
        }
    }
}

namespace GUI.WPF
{
    /// <summary>
    /// Takes back the local licence when the licence server holds it for another activation: the
    /// licence file goes and the client runs in the free mode from then on.
    /// </summary>
    internal class ActivationManager
    {
        private static readonly ActivationManager RInstance = new ActivationManager();

        private ActivationManager()
        {
            DeactivateLicenseCommand = new ActionCommand(() =>
            {
                SkyLock.LicenseManager.DeleteLicense();
                SkyLock.LicenseManager.CheckLicense();
            });
        }

        public static ActivationManager Instance
        {
            get { return RInstance; }
        }

        public ActionCommand DeactivateLicenseCommand { get; private set; }
    }

    internal class ActionCommand
    {
        private readonly System.Action _action;

        public ActionCommand(System.Action action)
        {
            _action = action;
        }

        public void Execute()
        {
            _action();
        }
    }
}
