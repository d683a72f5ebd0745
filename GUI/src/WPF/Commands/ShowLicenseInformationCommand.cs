/*
 * Opens the license window as a modal dialog with a new LicenseViewModel as its data context. The
 * window is held in a field until its Closing event clears it, so at most one instance exists at a
 * time. CanExecute always returns true.
 */
namespace GUI.WPF.Commands
{
    using System;
    using System.ComponentModel;
    using System.Windows.Input;

    using GUI.WPF.ViewModel;

    public class ShowLicenseInformationCommand : ICommand
    {
        #region Fields

        private GUI.WPF.License.View.License license;

        #endregion

        #region Constructors and Destructors

        public ShowLicenseInformationCommand()
        {
        }

        #endregion

        #region Public Events

        public event EventHandler CanExecuteChanged = delegate { };

        #endregion

        #region Public Methods and Operators

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            if (this.license == null)
            {
                this.license = new GUI.WPF.License.View.License();
                this.license.DataContext = new LicenseViewModel();
                // Subscribed before ShowDialog, which blocks until the window closes; the handler
                // then resets the field so the next Execute builds a new window.
                this.license.Closing += this.license_Closing;
                this.license.ShowDialog();
            }
        }

        #endregion

        #region Methods

        private void license_Closing(object sender, CancelEventArgs e)
        {
            this.license = null;
        }

        #endregion
    }
}
