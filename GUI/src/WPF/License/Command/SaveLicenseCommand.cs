/*
 * Writes an in-memory license key to a fixed file name inside either the local or the global
 * license folder. The delegate that picks the folder is evaluated at execution time. Before
 * writing, it deletes any existing file at that path and calls LicenseManager.DeleteLicense, then
 * saves the key and offers an application restart. Permission errors are shown to the user and
 * other exceptions are logged.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Input;
using GUI.WPF.License.ViewModel;
using GUI.WPF.StaticTools;
using SkyLock;
using LicenseManager = SkyLock.LicenseManager;
using NLog;
using ElleLia.Common;
using ElleLia.GUI;

namespace GUI.WPF.License.Command
{
    [Obfuscation(Exclude = true)]
    public class SaveLicenseCommand : ICommand
    {
        #region Define
        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Combined with the chosen folder by Path.Combine, so folder X gives X\License.license.
        /// </summary>
        private const string _nameFile = "License.license";
        #endregion

        #region Variable
        /// <summary>
        /// Evaluated on every Execute, so changing IsLocal after construction still changes the
        /// target folder.
        /// </summary>
        private Func<bool> SaveIsLocal;
        private byte[] _key;
        #endregion

        #region Constructor
        public SaveLicenseCommand(Func<bool>saveIslocal, byte[] key)
        {
            // Both arguments are required up front; a null would otherwise surface only inside
            // Execute, where the catch-all would merely log it.
            if (saveIslocal == null)
            {
                throw new ArgumentNullException("saveIslocal");
            }

            if (key == null)
            {
                throw new ArgumentNullException("key");
            }

            SaveIsLocal = saveIslocal;
            _key = key;
        }
        #endregion

        #region Implements ICommand

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public event EventHandler CanExecuteChanged = delegate { };

        public void Execute(object parameter)
        {
            try
            {
               bool _isLocal = SaveIsLocal();
               var nameFolder = (_isLocal) ? ApplicationFolders.GetLocalLicenseFilePath() : ApplicationFolders.GetGlobalLicenseFilePath();
               var fullPath = Path.Combine(nameFolder, _nameFile);

               // The order is: remove the old file, drop the manager's current license, then save.
               // If any step throws, the later steps and the restart prompt are skipped.
               if (File.Exists(fullPath))
               {
                   File.Delete(fullPath);
               }
               LicenseManager.DeleteLicense();
               LicenseManager.SaveLicense(fullPath, _key);
                TryReload();

            }
            catch (UnauthorizedAccessException ae)
            {
                StandartMessageBox.ShowPermissionsDeniedMessage(ae.Message);
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
            }
        }

        void TryReload()
        {
            if (StandartMessageBox.RestartProgrammMessage() == MessageBoxResult.OK)
            {
                // Unlike LoadLicenseCommandUnstable, this command restarts through MainApplication
                // rather than a restarter bound to a window.
                MainApplication.RestartApplication();
            }
        }

        #endregion
    }
}
