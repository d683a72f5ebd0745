/*
 * Reports the main window's DPI and the scale factors between 96-DPI device-independent units and
 * physical pixels. Every read recomputes from the window's current presentation source. Any
 * failure is logged and falls back to 96, so callers always get a usable value.
 */
using System;
using NLog;

namespace GUI.WPF.Screenshot
{
  public static class DpiAdjustment
  {
    static DpiAdjustment()
    {
      RLogger = LogManager.GetCurrentClassLogger();
      DEFAULT_DPI = 96;
    }

    #region Variables and Properties of dpi adjustment

    private static readonly Logger RLogger;
    private static double DEFAULT_DPI;

    private static System.Windows.PresentationSource GetSource()
    {
      return System.Windows.PresentationSource.FromVisual(System.Windows.Application.Current.MainWindow);
    }

    public static double CurrentDpiX
    {
      get
      {
        try
        {
          var source = GetSource();
          if (source != null)
          {
            // M11 is the horizontal device transform scale, so at 150% scaling it is 1.5, giving
            // 96 × 1.5 = 144 DPI.
            return DEFAULT_DPI * source.CompositionTarget.TransformToDevice.M11;
          }

          // When no presentation source is found, the code assumes unscaled 96 DPI.
          return DEFAULT_DPI;
        }
        catch (Exception ex)
        {
          RLogger.Log(LogLevel.Error, ex);
          return DEFAULT_DPI;
        }
      }
    }

    public static double CurrentDpiY
    {
      get
      {
        try
        {
          var source = GetSource();
          if (source != null)
          {
            return DEFAULT_DPI * source.CompositionTarget.TransformToDevice.M22;
          }

          return DEFAULT_DPI;
        }
        catch (Exception ex)
        {
          RLogger.Log(LogLevel.Error, ex);
          return DEFAULT_DPI;
        }
      }
    }

    public static double ToScreenScaleX
    {
      get { return CurrentDpiX/DEFAULT_DPI; }
    }

    public static double ToScreenScaleY
    {
      get { return CurrentDpiY/DEFAULT_DPI; }
    }

    public static double FromScreenScaleX
    {
      // This is the inverse of ToScreenScaleX: at 144 DPI it is 96 / 144 ≈ 0.667, turning pixel
      // sizes into device-independent units.
      get { return DEFAULT_DPI/CurrentDpiX; }
    }

    public static double FromScreenScaleY
    {
      get { return DEFAULT_DPI/CurrentDpiY; }
    }

    #endregion
  }
}
