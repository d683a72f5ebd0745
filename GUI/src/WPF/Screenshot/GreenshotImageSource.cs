/*
 * Wraps a captured System.Drawing bitmap as a WPF image, converting it once at construction into a
 * BitmapSource tagged with the screen's current DPI. The original bitmap is kept for cropping,
 * saving as BMP and copying to the clipboard. Those calls need the instance not yet disposed.
 */
using System;
using System.Drawing;
using NLog;


namespace GUI.WPF.Screenshot
{
  internal class GreenshotImageSource : IImageSource, IDisposable
  {
    private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();

    private System.Drawing.Bitmap _bitmap;

    private System.Windows.Media.Imaging.BitmapSource _source;

    public GreenshotImageSource(Bitmap image)
    {
      _bitmap = image;
      _source = CreateBitmapSourceFromBitmap(_bitmap);
    }

    public System.Windows.Media.ImageSource Source
    {
      get { return _source; }
    }

    public IImageSource CopyImageByRectangle(System.Drawing.Rectangle rectangle)
    {
      return ScreenCaptureByGreenshot.CropImage(_bitmap, rectangle);
    }

    public System.Windows.Media.Imaging.BitmapSource CreateBitmapSourceFromBitmap(System.Drawing.Bitmap bitmap)
    {
      if (bitmap == null)
      {
        return null;
      }
      
      // Only the resolution metadata changes, not the pixel size, and the stored bitmap keeps it,
      // so later saves carry the same DPI.
      bitmap.SetResolution((float) DpiAdjustment.CurrentDpiX, (float)DpiAdjustment.CurrentDpiY);
      var source = PelnoTro.UI.ImageConverter.ConvertToBmp(bitmap);
      return source;
    }

    public void Dispose()
    {
      if (_bitmap != null)
      {
        _bitmap.Dispose();
        // Nulling the field makes a second call, such as from the finalizer, do nothing.
        _bitmap = null;
      }
    }

    ~GreenshotImageSource()
    {
      Dispose();
    }

    public void Save(string path)
    {
      _bitmap.Save(path, System.Drawing.Imaging.ImageFormat.Bmp);
    }

    
    public void SaveToClipboard()
    {
      System.Windows.Forms.Clipboard.SetImage(_bitmap);
    }
  }
}
