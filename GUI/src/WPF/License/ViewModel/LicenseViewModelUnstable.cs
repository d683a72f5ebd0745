/*
 * Variant of LicenseViewModel that always reports LicenseType.Unstable, whatever the license
 * status. It replaces the base load command with one that restarts through the given window.
 */
using System.ComponentModel;
using System.Reflection;
using System.Windows;
using System.Windows.Input;
using GUI.WPF.Controls.License;
using GUI.WPF.License.Command;

namespace GUI.WPF.License.ViewModel
{
    [Obfuscation(Exclude = true)]
    public class LicenseViewModelUnstable : GUI.WPF.ViewModel.LicenseViewModel
    {
        public LicenseViewModelUnstable(Window window)
        {
            OpenDownloadsSite = new OpenDownloadsSite();
            // Overwrites the LoadLicenseCommand already set by the base constructor; both commands
            // read IsLocalLicense through GetTypeLicanse.
            LoadLicenseCommand = new LoadLicenseCommandUnstable(GetTypeLicanse, window);
        }

        protected override LicenseType GetLicenseType()
        {
            return  LicenseType.Unstable;
        }

        public ICommand OpenDownloadsSite { get; private set; }
    }
}
