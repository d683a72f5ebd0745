using System.Drawing;
using System.Windows.Forms;

namespace GUI.WPF.Screenshot
{
    /// <summary>
    /// Captures the whole desktop (all screens) through GDI
    /// </summary>
    internal class ScreenCaptureByGreenshot : IScreenCapture
    {
        public IImageSource MakeImageSource()
        {
            var bounds = SystemInformation.VirtualScreen;
            var bitmap = new Bitmap(bounds.Width, bounds.Height);
            using (var graphics = Graphics.FromImage(bitmap))
            {
                graphics.CopyFromScreen(bounds.Left, bounds.Top, 0, 0, bounds.Size);
            }
            return new GreenshotImageSource(bitmap);
        }

        public static IImageSource CropImage(Bitmap bitmap, Rectangle rectangle)
        {
            return new GreenshotImageSource(bitmap.Clone(rectangle, bitmap.PixelFormat));
        }

        public void Dispose()
        {
        }
    }
}
