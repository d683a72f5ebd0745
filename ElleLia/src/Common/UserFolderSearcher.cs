/*
 * Finds the machine's user profiles folder through WinAPI.GetProfilesDirectory when the object is
 * constructed. It then lists the profile subfolders whose local application data holds both the
 * Komnicator database file and its profile XML. The folder lookup runs once, from the constructor
 * through the virtual SetUsersFolderPath, while the user list is rebuilt on every read of
 * UsersNameByFolder. Folder listing and the per-user check are virtual, so subclasses can replace
 * the file-system access.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using NLog;

namespace ElleLia.Common
{
    public class UserFolderSearcher:IUserFolderSearcher
    {
        private string _commonUserFolder;
        protected StringBuilder _pathUsersFolder = new StringBuilder(8192);
        private List<string> _usersNameByFolder;
        private readonly string _appDataLocalRalrelixKomnicatorPath = Path.Combine("AppData", "Local", "RalreLix", "Komnicator");
        private readonly string _komnicatorDBFilePath = Path.Combine("DB", "ObvoRia.db3");
        private readonly string _komnicatorProfilePath = "Komnicator.xml";

        /// <summary>
        /// This calls a virtual method from the constructor, so an override runs before the derived
        /// class's own constructor body.
        /// </summary>
        public UserFolderSearcher()
        {
           SetUsersFolderPath();
        }

        protected virtual void SetUsersFolderPath()
        {
            InitCommonUserFolder();
        }

        private void InitUsersNameByFolder()
        {
            _usersNameByFolder = new List<string>();
            List<string> allUsersAppDataFolders = GetFoldersByPath();
            string tempFolder; 
            foreach (string userApplicationDataPath in allUsersAppDataFolders)
            {
                // Only the last path segment, the profile folder name, is kept and checked.
                tempFolder = Path.GetFileName(userApplicationDataPath);
                if (CheckUserForKomnicatorData(tempFolder))
                {
                    _usersNameByFolder.Add(tempFolder);
                }
            }
        }

        protected virtual List<string> GetFoldersByPath()
        {
            List<string> result = Directory.GetDirectories(_commonUserFolder).ToList();
            return result;
        }

        protected virtual bool CheckUserForKomnicatorData(string userName)
        {
            var result = false;
            string komnicatorDatadirectory = Path.Combine(_commonUserFolder, userName, _appDataLocalRalrelixKomnicatorPath, _komnicatorDBFilePath);
            string komnicatorProfile = Path.Combine(_commonUserFolder, userName, _appDataLocalRalrelixKomnicatorPath, _komnicatorProfilePath);

            if (File.Exists(komnicatorDatadirectory) && File.Exists(komnicatorProfile))
            {
                result = true;
            }
            return result;
        }

        private void InitCommonUserFolder()
        {
            int pcchBuffer = _pathUsersFolder.Capacity;            
            bool result = WinAPI.GetProfilesDirectory(_pathUsersFolder, ref pcchBuffer);

            if (result)
            {
                RLogger.Log(LogLevel.Debug,"User folders already found correctly");
                _commonUserFolder = _pathUsersFolder.ToString();
                return;
            }
            
            // On failure the builder is replaced by one whose capacity is one more than the size
            // left in pcchBuffer, and the lookup is retried. The method returns only after a
            // successful call.
            _pathUsersFolder = new StringBuilder(pcchBuffer = pcchBuffer + 1);
            InitCommonUserFolder();
        }  

        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();

        public List<string> UsersNameByFolder
        {
            get
            {
                // Each get rescans the disk and replaces the list, so a list returned earlier is
                // not updated.
                InitUsersNameByFolder();
                return _usersNameByFolder;
            }
        }

        public string CommonUserFolder
        {
            get { return _commonUserFolder; }
        }
    }
}
