/*
 * Shared access point for user folder paths. A lazily created single instance wraps a
 * UserFolderSearcher and reports the profiles folder, the users with Komnicator data and the
 * current user's local application data folder. When the instance is created for a service, that
 * folder is built from the profiles folder and CurrentUserName instead of coming from the running
 * account.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using NLog;

namespace ElleLia.Common
{
    /// <summary>
    /// Search class for current Users Areas on machine.
    /// </summary>
    public class UsersSystemFolders
    {   
        private IUserFolderSearcher _userFolderSearcher;

        /// <summary>
        /// This is virtual and called from the constructor, so a subclass can supply another
        /// searcher.
        /// </summary>
        protected virtual void InitCurentUserFolderData(IUserFolderSearcher userFolderData)
        {
            _userFolderSearcher = userFolderData;
        }

        private readonly string _appDataLocalPath = Path.Combine("AppData", "Local");
        /// <summary>
        /// Defaults to the account running the process, and can be replaced through
        /// CurrentUserName.
        /// </summary>
        private string _currentUser = Environment.UserName;
        private bool _isItServiceInvoke;

        protected UsersSystemFolders()
        {        
            InitCurentUserFolderData(new UserFolderSearcher());
        }

        /// <summary>
        /// this() runs first and creates the searcher; only then is the service flag set.
        /// </summary>
        protected UsersSystemFolders(bool condition):this()
        {
            _isItServiceInvoke = condition;
        }

        public bool IsItServiceInvoke
        {
            get { return _isItServiceInvoke; }
        }

        private static UsersSystemFolders _manager;
        private static readonly object padlock = new object();

        public static UsersSystemFolders Instance
        {
            get
            {
                // Double-checked lock: the second test stops two threads that both saw null from
                // each creating an instance.
                if (_manager == null)
                {
                    lock (padlock)
                    {
                        if (_manager == null)
                        {
                            _manager = new UsersSystemFolders();
                        }
                    }
                }
                return _manager;
            }
        }

        /// <summary>
        /// Shares _manager with Instance, so whichever property is read first decides whether the
        /// single instance runs in service mode. Later calls return that instance unchanged.
        /// </summary>
        public static UsersSystemFolders InstanceForService
        {
            get
            {
                 if (_manager == null)
                {
                    lock (padlock)
                    {
                        if (_manager == null)
                        {
                            _manager = new UsersSystemFolders(true);
                        }
                    }
                }
                return _manager;
            }
        }

        public string CurrentUserName
        {
            get
            {               
                return _currentUser;
            }
            set
            {
                // Null or empty values are ignored, and the previous name is kept.
                if (!string.IsNullOrEmpty(value))
                {
                    _currentUser = value;
                }
            } 
        }

        public string PathUsersFolder
        {
            get {               
                return _userFolderSearcher.CommonUserFolder; }
        }

        public List<string> UserNamesWithKomnicatorData
        {
            get { return _userFolderSearcher.UsersNameByFolder; }
        }

        public string AppDataCurrentUser
        {
            get
            {                         
                return GetLocalApplicationData();
            }
        }

        /// <summary>
        /// Only drops the shared instance. The next read of Instance or InstanceForService builds a
        /// new one.
        /// </summary>
        public void Dispose()
        {
            _manager = null;
        }

        private string GetLocalApplicationData()
        {
            if(_isItServiceInvoke)
            {
                return Path.Combine(_userFolderSearcher.CommonUserFolder, CurrentUserName, _appDataLocalPath);
            }
            
            return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
        }

        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();
    }   
}
