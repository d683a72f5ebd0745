/*
 * Launches the app executable from the folder that KomnicatorPath.GetPath returns, passing
 * optional arguments. It returns true only when a folder was found and Process.Start did not
 * throw. Failures are logged, never rethrown.
 */
using System;
using System.Diagnostics;
using NLog;
using ElleLia;

namespace OutlookIntegrationAddIn
{
  public static class KomnicatorStarter
  {
    private static readonly NLog.Logger Logger = LogManager.GetCurrentClassLogger();

    public static bool StartKomnicator(string param = "")
    {
      bool result = false;

      try
      {
        string path = KomnicatorPath.GetPath();

        if (!string.IsNullOrEmpty(path))
        {
          Process.Start(path + "\\Komnicator.exe", param);
          result = true;
        }
      }
      catch (Exception ex)
      {
        Logger.Log(LogLevel.Error, ex);
      }

      return result;
    }
  }
}
