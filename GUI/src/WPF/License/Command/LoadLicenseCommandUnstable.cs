/*
 * Lets the user pick a license file in an open-file dialog and hands it to
 * LicenseManager.SaveLicense, together with a flag read from the caller's delegate at the moment
 * of saving. After a successful save it asks whether to restart, and restarts through the window
 * it was given. Access-denied errors are shown to the user, and any other failure is only logged.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows;
using System.Windows.Input;
using GUI.WPF.StaticTools;
using LicenseManager = SkyLock.LicenseManager;
using ElleLia.Common;
using Microsoft.Win32;
using NLog;
using Locale;
using Localization = Locale.Localization;

namespace GUI.WPF.License.Command
{

    [Obfuscation(Exclude = true)]
    public class LoadLicenseCommandUnstable : ICommand
    {
        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Called once per save; LicenseViewModel passes GetTypeLicanse, so this returns
        /// IsLocalLicense as it stands when the user confirms the dialog.
        /// </summary>
        private Func<bool> GetLicenseTypeForSave;
        /// <summary>
        /// Passed to KomnicatorRestarter.StartByWindow when the user accepts a restart.
        /// </summary>
        private Window _window;

        public event EventHandler CanExecuteChanged = delegate { };

        public LoadLicenseCommandUnstable(Func<bool>getLicenseTypeForSave, Window window)
        {

            _window = window;
            GetLicenseTypeForSave = getLicenseTypeForSave;
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            // The filter is the concatenation of two localized strings, so together they must form
            // a valid description|pattern filter.
            var dialog = new OpenFileDialog
            {
                Filter = Localization.GetString("TextFile") + Localization.GetString("LicenseFile"),
                FilterIndex = 0
            };


            var result = dialog.ShowDialog();

            // ShowDialog returns a nullable bool; only an explicit true goes on, while cancelling
            // or closing the dialog changes nothing.
            if (result != null && result.Value)
            {
                try
                {

                    // TryReload is reached only if SaveLicense did not throw, so a failed save
                    // never offers a restart.
                    LicenseManager.SaveLicense(GetLicenseTypeForSave(),
                        new System.IO.FileInfo(dialog.FileName));
                    TryReload();
                }
                catch (UnauthorizedAccessException ae)
                {
                    StandartMessageBox.ShowPermissionsDeniedMessage(ae.Message);
                }
                catch (Exception ex)
                {
                    // Other failures are logged but not shown, so the user sees only the dialog
                    // closing.
                    RLogger.Log(LogLevel.Error, ex);
                }
            }
        }

        void TryReload()
        {
            
            // The restart happens only on OK; any other answer ends the command with no further
            // action.
            if (StandartMessageBox.RestartProgrammMessage() == MessageBoxResult.OK)
            {
                KomnicatorRestarter.Create();
                KomnicatorRestarter.StartByWindow(_window);
            }
        }

    }
}
