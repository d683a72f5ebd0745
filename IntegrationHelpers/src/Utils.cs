/*
 * Shared helpers tied to the app's install folder. AppDir is read once when the class is first
 * used, and every DLL, icon and executable path is built from it by GetFilePath. RunKomnicator
 * launches the app and GetRegistryStringKey reads per-user settings. CurrentDomainAssemblyResolve
 * lets the add-in load its dependencies from the app folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Microsoft.Win32;
using NLog;
using ElleLia;

namespace IntegrationHelpers
{
  public static class Utils
  {
    private const string ContactManager = "ContactManager.dll";
    private const string SQLLite = "System.Data.SQLite.dll";
    private const string SQLiteLinq = "System.Data.SQLite.Linq.dll";
    private const string SQLiteEf6 = "System.Data.SQLite.EF6.dll";
    private const string Entity = "System.Data.Entity.dll";
    private const string DataSetExt = "System.Data.DataSetExtensions.dll";
    private const string NLog = "NLog.dll";
    private const string Tools = "Tools.dll";
    private const string Locale = "Locale.dll";
    private const string EntityFramework = "EntityFramework.dll";
    private const string EntityFrameworkSqlServer = "EntityFramework.SqlServer.dll";
    private const string LocaleResource = "Locale.resources.dll";

    public const string KomnicatorExe = "Komnicator.exe";
    public const string GWSearchSourceKey = "GroupWiseSearchSources";
    public const string KomnicatorRegFolderAppKey = @"SOFTWARE\RalreLix\Komnicator";
    public const string KomnicatorRegFolderKey = @"SOFTWARE\RalreLix\Komnicator\GroupWise";
    public const string StartKomnicatorWithGWKey = "StartSKyCOMwithGW";
    public const string StartKomnicatorWithGWParametersKey = "StartSKyCOMwithGWParameters";

    public const string SuppressMultiplePhonesKey = "SuppressMultiplePhones";

    private static readonly global::NLog.Logger Logger = LogManager.GetCurrentClassLogger();

    /// <summary>
    /// Reused by every path below. string.Format turns a null AppDir into an empty string, which
    /// gives rooted paths such as "\icons.dll".
    /// </summary>
    public static readonly string AppDir = ElleLia.KomnicatorPath.GetPath();

    public static readonly string IconsDll = GetFilePath(AppDir, "icons.dll");

    /// <summary>
    /// Logs and returns false instead of throwing when the executable is missing or cannot start.
    /// </summary>
    /// <summary>
    /// Hex SHA-256 of the text's UTF-8 bytes (the hub's subscription takes it beside the e-mail).
    /// </summary>
    public static string CalculateHash(string text)
    {
      using (var sha = System.Security.Cryptography.SHA256.Create())
      {
        var hash = sha.ComputeHash(System.Text.Encoding.UTF8.GetBytes(text ?? string.Empty));
        return BitConverter.ToString(hash).Replace("-", string.Empty).ToLowerInvariant();
      }
    }

    public static bool RunKomnicator(string args)
    {
      var success = true;

      try
      {
        var komnicatorPath = GetFilePath(AppDir, KomnicatorExe);
        Process.Start(komnicatorPath, args);
      }
      catch (Exception ex)
      {
        success = false;
        Logger.Log(LogLevel.Error, ex);
      }

      return success;
    }

    public static string AssemblyDirectory
    {
      get
      {
        // CodeBase is a file URI, so it is parsed and escapes such as %20 are undone before the
        // folder is taken from the path.
        var codeBase = Assembly.GetExecutingAssembly().CodeBase;
        var uri = new UriBuilder(codeBase);
        var path = Uri.UnescapeDataString(uri.Path);
        return Path.GetDirectoryName(path);
      }
    }

    public static string GetRegistryStringKey(string key, string value)
    {
      return GetRegistryStringKey(key, value, string.Empty);
    }

    public static string GetFilePath(string path, string fileName)
    {
      return string.Format("{0}\\{1}", path, fileName);
    }

    /// <summary>
    /// Handles AppDomain.AssemblyResolve by matching the lowercased requested name against known
    /// DLLs and loading the matching file from AppDir. The requested name may be a full name with
    /// version and culture. Returning null lets the resolve failure continue as usual.
    /// </summary>
    public static Assembly CurrentDomainAssemblyResolve(object sender, ResolveEventArgs args)
    {

      var assName = args.Name.ToLower();

      if (assName.Contains("tools"))
      {
        return Assembly.LoadFile(GetFilePath(AppDir, Tools));
      }

      if (assName.Contains("nlog"))
      {
        return Assembly.LoadFile(GetFilePath(AppDir, NLog));
      }

      if (assName.Contains("contactmanager"))
      {
        return Assembly.LoadFile(GetFilePath(AppDir, ContactManager));
      }

      // The .linq and .ef6 checks must stay above the plain SQLite check. "system.data.sqlite" is
      // a substring of both names and would otherwise load the wrong file.
      if (assName.Contains("system.data.sqlite.linq"))
      {
        return Assembly.LoadFile(GetFilePath(AppDir, SQLiteLinq));
      }

      if (assName.Contains("system.data.sqlite.ef6"))
      {
        return Assembly.LoadFile(GetFilePath(AppDir, SQLiteEf6));
      }

      if (assName.Contains("system.data.sqlite"))
      {
        return Assembly.LoadFile(GetFilePath(AppDir, SQLLite));
      }

      if (assName.Contains("system.data.entity"))
      {
        return Assembly.LoadFile(GetFilePath(AppDir, Entity));
      }

      if (assName.Contains("system.data.datasetextensions"))
      {
        return Assembly.LoadFile(GetFilePath(AppDir, DataSetExt));
      }

      // These two checks compare the simple name before any version or culture, ignoring case,
      // unlike the substring checks around them.
      if (assName.Split(',')[0].Trim().Equals("locale", StringComparison.CurrentCultureIgnoreCase))
      {
        return Assembly.LoadFile(GetFilePath(AppDir, Locale));
      }
      
      if (assName.Split(',')[0].Trim().Equals("Locale.resources", StringComparison.CurrentCultureIgnoreCase))
      {
        return Assembly.LoadFile(GetFilePath(AppDir, LocaleResource));
      }

      // Excludes the SqlServer provider so its request falls through to the next check, which
      // loads it from the de-DE subfolder.
      if (assName.Contains("entityframework") && !assName.Contains("entityframework.sqlserver"))
      {
        return Assembly.LoadFile(GetFilePath(AppDir, EntityFramework));
      }

      if (assName.Contains("entityframework.sqlserver"))
      {
        return Assembly.LoadFile(GetFilePath(Path.Combine(AppDir, "de-DE"), EntityFrameworkSqlServer));
      }

      return null;
    }

    /// <summary>
    /// Opens the key under HKEY_CURRENT_USER. A missing key returns defaultValue, and a value that
    /// is not a string becomes null through the as cast.
    /// </summary>
    private static string GetRegistryStringKey(string key, string value, string defaultValue)
    {
      var result = defaultValue;

      using (var register = Registry.CurrentUser.OpenSubKey(key))
      {
        if (register != null)
        {
          result = register.GetValue(value, defaultValue) as string;
        }

      }

      return result;
    }
  }
}
