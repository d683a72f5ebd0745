/*
 * Builds the per-user folder and file paths under the current user's AppData folder in
 * RalreLix\Komnicator, and prepares them on demand. The Get and CheckAndCreate methods create a
 * missing folder and, for the profile and database, copy a seed file from the application
 * directory when no copy exists yet. Each reports through a bool result plus an out path that is
 * left empty on failure, and exceptions from the file system are logged instead of thrown.
 * RDbSubpath is the one piece of changeable state: SetTestPath replaces it, which redirects DBPath
 * and CheckAndCreateDB.
 */
using System;
using System.IO;
using NLog;
using System.Security.AccessControl;
using System.Windows.Forms;
using System.Security.Principal;

namespace ElleLia.Common
{
    public static class ApplicationFolders
    {
        //Logger
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// RUserFolder is a property, so reading it here works even though it is declared below.
        /// These static fields are computed once when the class is first used, while the property
        /// is re-read on every access.
        /// </summary>
        private static readonly string RDbFolder = Path.Combine(RUserFolder, "DB");
        private static readonly string RSipBuddiesFolder = Path.Combine(RUserFolder, "UserData");

        private const string RWindowsProfile = "USERPROFILE";
        private const string RWindowsDownload = "Downloads";
        private static readonly string RQuickUserGuide = Path.Combine("Documentation", "gwtalk-en.pdf");

        /// <summary>
        /// Rebuilt on every read from UsersSystemFolders.Instance.AppDataCurrentUser, for example
        /// AppData\Roaming\RalreLix\Komnicator for that user.
        /// </summary>
        private static string RUserFolder
        {
            get { return Path.Combine(UsersSystemFolders.Instance.AppDataCurrentUser, "RalreLix", "Komnicator"); }
        }

        /// <summary>
        /// Relative path that CheckAndCreateDB resolves twice: under the application directory for
        /// the seed copy, and under the user folder for the working copy.
        /// </summary>
        private static string RDbSubpath = Path.Combine("DB", "ObvoRia.db3");

        //Profile name
        public static string RProfileName = "Komnicator";

        // URL to guide
        public const string RUserGuideUrl = "http://www.vendor.example/user%20guide/Manual-GWTalk-english.pdf";

        private static readonly string RAppDir = AppDomain.CurrentDomain.BaseDirectory;
        //Recodings path
        private static readonly string RRecordingsFolder = Path.Combine(RUserFolder, "Recordings") + Path.DirectorySeparatorChar;

        //Profile file path
        private static readonly string RAppFolderProfile = Path.Combine(RAppDir, "Komnicator.xml");
        /// <summary>
        /// Depends on the public, assignable RProfileName, so changing that name points the profile
        /// at a different .xml file in the user folder.
        /// </summary>
        private static string RProfileFileNameWithExtension
        {
            get { return Path.Combine(RUserFolder, RProfileName + ".xml"); }
        }

        private static readonly string RLogFilePath = Path.Combine(RUserFolder, "Komnicator.log");
        //Writing sign
        public static readonly string TypingMessageNotyfier = Path.Combine(RAppDir, "Smiles", "writing.gif");
        // Quick user guide
        public static readonly string UserGuidePath = Path.Combine(RAppDir, RQuickUserGuide);

        /// <summary>
        /// Replaces the relative database path used by DBPath and CheckAndCreateDB. RDbFolder keeps
        /// its fixed "DB" value, so the folder that gets created does not follow this change.
        /// </summary>
        public static void SetTestPath(string fileName)
        {
            RDbSubpath = fileName;
        }

        /// <summary>
        /// Returns true when the folder already exists or was created. A creation failure is logged
        /// and returns false.
        /// </summary>
        private static bool CheckAndCreateDirectoryPath(string path)
        {
            if (!Directory.Exists(path))
            {
                try
                {
                    Directory.CreateDirectory(path);
                }
                catch (Exception ex)
                {
                    Logger.Log(LogLevel.Error, ex);

                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Copies only when the destination is missing, so an existing user copy is never
        /// overwritten and counts as success. On a first run the seed file is copied; on later runs
        /// this returns true without touching the file. A missing source or a copy error is logged
        /// and returns false.
        /// </summary>
        private static bool CheckAndCopyFile(string sourcePath, string destinationPath)
        {
            var result = true;

            if (!File.Exists(destinationPath))
            {
                try
                {
                    File.Copy(sourcePath, destinationPath);
                }
                catch (Exception ex)
                {
                    Logger.Log(LogLevel.Error, ex);

                    result = false;
                }
            }

            return result;
        }

        /// <summary>
        /// Creates the file and disposes the returned stream at once, so no handle stays open.
        /// File.Create truncates a file that already exists.
        /// </summary>
        private static bool TryCreateFile(string fileName)
        {
            var status = false;
            try
            {
                using (File.Create(fileName))
                {
                }
                status = true;
            }
            catch (Exception ex)
            {
                Logger.Log(LogLevel.Error, ex);
            }

            return status;
        }

        public static string GWTalkProfilerFolder
        {
            get { return RUserFolder; }
        }

        public static string RestarterFolder
        {
            get { return Path.Combine(RUserFolder, "KomnicatorRestarter.exe"); }
        }

        /// <summary>
        /// Makes sure the user folder exists, then seeds the profile from Komnicator.xml in the
        /// application directory. If that copy fails, an empty profile file is created instead. The
        /// path is set only when one of these succeeds.
        /// </summary>
        public static bool GetProfilePath(out string path)
        {
            var result = false;
            
            path = string.Empty;
            
            // check folder in users
            if (CheckAndCreateDirectoryPath(RUserFolder))
            {
                // check file in users
                if (CheckAndCopyFile(RAppFolderProfile, RProfileFileNameWithExtension) ||
                    TryCreateFile(RProfileFileNameWithExtension))
                {
                    path = RProfileFileNameWithExtension;
                    result = true;
                }
            }

            return result;
        }

        public static string DBPath
        {
            get { return Path.Combine(RUserFolder, RDbSubpath); }
        }

        /// <summary>
        /// Creates the DB folder and copies the seed database from the application directory into
        /// the user folder on first use. An existing user database is kept as it is. The out path
        /// is empty whenever the result is false.
        /// </summary>
        public static bool CheckAndCreateDB(out string path)
        {
            if (CheckAndCreateDirectoryPath(RDbFolder))
            {
                var sourcePath = Path.Combine(RAppDir, RDbSubpath);
                var destinationPath = Path.Combine(RUserFolder, RDbSubpath);

                if (CheckAndCopyFile(sourcePath, destinationPath))
                {
                    path = destinationPath;
                    return true;
                }
            }

            path = string.Empty;
            return false;
        }

        public static bool GetSipBuddiesFolder(out string path)
        {
            if (CheckAndCreateDirectoryPath(RSipBuddiesFolder))
            {
                path = RSipBuddiesFolder;
                return true;
            }

            path = string.Empty;
            return false;
        }

        /// <summary>
        /// The returned path ends with a directory separator, because RRecordingsFolder is built
        /// with one appended.
        /// </summary>
        public static bool GetRecordingsFolder(out string path)
        {
            if (CheckAndCreateDirectoryPath(RRecordingsFolder))
            {
                path = RRecordingsFolder;

                return true;
            }

            path = string.Empty;

            return false;
        }

        /// <summary>
        /// Only checks for the file and never creates it, so the result is false until a log file
        /// has been written.
        /// </summary>
        public static bool GetLogFilePath(out string path)
        {
            var result = false;
            path = string.Empty;

            if (File.Exists(RLogFilePath))
            {
                path = RLogFilePath;
                result = true;
            }

            return result;
        }

        public static bool GetWindowsUserProflePath(out string path)
        {
            var result = false;

            path = string.Empty;

            try
            {
                // GetEnvironmentVariable returns null when USERPROFILE is not set, and the
                // IsNullOrEmpty check turns that into false.
                path = Environment.GetEnvironmentVariable(RWindowsProfile);
                result = !string.IsNullOrEmpty(path);
            }
            catch (Exception ex)
            {
                Logger.Log(LogLevel.Error, ex);
            }
            
            return result;
        }

        /// <summary>
        /// For example, a profile at C:\Users\x gives C:\Users\x\Downloads. The result is false if
        /// that folder does not exist, although the out path still holds the combined value.
        /// </summary>
        public static bool GetWindowsDownloadPath(out string path)
        {
            var result = GetWindowsUserProflePath(out path);

            if (result)
            {
                path = Path.Combine(path, RWindowsDownload);

                if (!Directory.Exists(path))
                {
                    result = false;
                }
            }

            return result;
        }


        /// <summary>
        /// Checks the same path that GetSkypeRuntimePath builds, inside the per-user folder.
        /// </summary>
        public static bool ChaeckExistSkypeRuntime(string skypeRuntime)
        {
            var skypeRuntimeFullPath = GetSkypeRuntimePath(skypeRuntime);

            return File.Exists(skypeRuntimeFullPath);
        }

        public static string GetSkypeRuntimePath(string skypeRuntime)
        {
            return Path.Combine(GWTalkProfilerFolder, skypeRuntime);
        }

        public static string GetLocalLicenseFilePath()
        {
            return RUserFolder;
        }

        /// <summary>
        /// Machine-wide location under CommonApplicationData, as opposed to the per-user folder
        /// returned by GetLocalLicenseFilePath.
        /// </summary>
        public static string GetGlobalLicenseFilePath()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                                "RalreLix", "Komnicator");
        }

        public static string GetInstallFolderPath()
        {
            return Path.GetDirectoryName(Application.ExecutablePath);
        }

        /// <summary>
        /// Immutable result of an access probe, holding the folder path and its two flags.
        /// </summary>
        public class FolderAccess
        {
            private readonly string _folderPath;
            private readonly bool _canRead;
            private readonly bool _canWrite;

            public FolderAccess(string path, bool canRead, bool canWrite)
            {
                _folderPath = path;
                _canRead = canRead;
                _canWrite = canWrite;
            }

            public string Folder
            {
                get { return _folderPath; }
            }

            public bool CanRead
            {
                get { return _canRead; }
            }

            public bool CanWrite
            {
                get { return _canWrite; }
            }
        }

        /// <summary>
        /// Probes access by creating a file named from the current time's binary value.
        /// FileMode.CreateNew throws rather than overwrite a file with the same name. Any exception
        /// sets both flags to false, so read and write always come out equal. After a successful
        /// open, the probe file is closed and then deleted.
        /// </summary>
        public static FolderAccess GetFolderAccess(WindowsIdentity user, string directoryPath)
        {
            var isRead = true;
            var isWrite = true;

            if (Directory.Exists(directoryPath))
            {
                FileStream fileStream = null;

                var testFilePath = Path.Combine(directoryPath, DateTime.Now.ToBinary().ToString());

                try
                {
                    fileStream = File.Open(testFilePath, FileMode.CreateNew, FileAccess.ReadWrite);
                }
                catch (Exception ex)
                {
                    isRead = isWrite = false;

                    Logger.Log(LogLevel.Error, ex);
                }
                finally
                {
                    if (fileStream != null)
                    {
                        fileStream.Close();
                        File.Delete(testFilePath);
                    }
                }
            }

            return new FolderAccess(directoryPath, isRead, isWrite);
        }

        private static bool CanRight(FileSystemAccessRule role, FileSystemRights right)
        {
            var result = false;
            
            if (role.AccessControlType == AccessControlType.Allow && (role.FileSystemRights & right) == right)
            {
                result = true;
            }

            return result;
        }

        // Phone ringtone name
        private const string RPhoneRingtone = "phone.wav";
        /// <summary>
        /// Holds only the file name, not a full path.
        /// </summary>
        public static string PhoneRingtone
        {
            get { return RPhoneRingtone; }
        }

        // Incoming IM ringtone name
        private const string RIncomeimRingtone = "incomeim.wav";
        public static string IncomeimRingtone
        {
            get { return RIncomeimRingtone; }
        }

        // Busy ringtone name
        private const string RBusyRingtone = "Busy.wav";
        public static string BusyRingtone
        {
            get { return RBusyRingtone; }
        }
    }
}
