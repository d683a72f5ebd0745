using System;
using System.Windows;
using System.Windows.Input;
using GUI.WPF.StaticTools;
using SkyLock;

namespace GUI.WPF.License.Command
{
    /// <summary>
    /// Deletes the saved licence; the client runs in the free mode after the restart it offers.
    /// </summary>
    public class DeleteLicenseCommand : ICommand
    {
        public bool CanExecute(object parameter) { return true; }

        public event EventHandler CanExecuteChanged = delegate { };

        public void Execute(object parameter)
        {
            LicenseManager.DeleteLicense();
            if (StandartMessageBox.RestartProgrammMessage() == MessageBoxResult.OK)
            {
                ElleLia.GUI.MainApplication.RestartApplication();
            }
        }
    }

    /// <summary>
    /// Reads the saved licence again, so a licence file put in place by hand is taken.
    /// </summary>
    public class UpdateLicenseCommand : ICommand
    {
        public bool CanExecute(object parameter) { return true; }

        public event EventHandler CanExecuteChanged = delegate { };

        public void Execute(object parameter)
        {
            LicenseManager.CheckLicense();
        }
    }
}
