/*
 * Holds the local-or-global choice for saving a license and exposes a SaveLicenseCommand that
 * reads that choice through a delegate.
 */
using System.Windows;
using System.ComponentModel;
using System.Windows.Input;
using GUI.WPF.License.Command;
using GUI.WPF.ViewModel;
using Microsoft.Win32;
using SkyLock;
using LicenseManager = SkyLock.LicenseManager;
using TextBox = System.Windows.Controls.TextBox;
using System.Reflection;
using System.Windows.Controls;

namespace GUI.WPF.License.ViewModel
{
    [Obfuscation(Exclude = true)]
    public class LicenseSaveViewModel
    {
        private ICommand _saveLicense;
        private bool _local;

        public LicenseSaveViewModel(byte[] key)
        {
            // The lambda reads this instance's IsLocal when the command runs, not its value here
            // (false), so later checkbox changes are honoured.
            SaveLicense = new SaveLicenseCommand(() => IsLocal, key);
        }

        public ICommand SaveLicense
        {
            get { return _saveLicense; }
            private set { _saveLicense = value; }
        }

        public bool IsLocal
        {
            get { return _local; }
            // A plain field with no change notification; the view's checkbox handlers write it.
            set { _local = value; }
        }
    
    }
}
