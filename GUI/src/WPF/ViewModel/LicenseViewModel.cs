/*
 * Exposes license details from LicenseManager for binding: version, trial days, mode name, owner,
 * licence count, upgrade date, and a coarse LicenseType derived from the license mode. Each
 * display property queries LicenseManager on every get and caches nothing. The constructor creates
 * the load, delete and update commands. The load command learns the local-or-global choice through
 * GetTypeLicanse, which returns IsLocalLicense when the command runs. Subclasses can override
 * GetLicenseType and replace LoadLicenseCommand.
 */
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Input;
using GUI.WPF.Controls.License;
using GUI.WPF.License.Command;
using GUI.WPF.StaticTools;
using SkyLock;

namespace GUI.WPF.ViewModel
{
    [Obfuscation(Exclude = true)]
    public class LicenseViewModel : ViewModelBase
    {
        #region Private Variables

        private ICommand _loadLicenseCommand;
        private ICommand _deleteCommand;
        private ICommand _updateCommand;
        private bool _islocalLicense;
        #endregion

        #region Ctor

        public LicenseViewModel()
        {
            LoadLicenseCommand = new LoadLicenseCommand(GetTypeLicanse);
            DeleteCommand = new DeleteLicenseCommand();
            UpdateCommand = new UpdateLicenseCommand();
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Passed as a delegate so load commands read IsLocalLicense when they execute, not when
        /// they are constructed.
        /// </summary>
        protected bool GetTypeLicanse()
        {
            return IsLocalLicense;
        }

        #endregion

        #region Bindings

        /// <summary>
        /// Version of program
        /// </summary>
        public string Version 
        {
            get { return GetVersionOfAssembly(Assembly.GetExecutingAssembly()); }
        }
       
        public string TrialLeft 
        {
            get
            {
                // Only exactly 1 uses the singular: 1 gives "1 day left", while 0 gives "0 days
                // left" and 5 gives "5 days left".
                var _dayLeft = LicenseManager.GetLeftTrialDays();
                return (_dayLeft == 1)
                    ? String.Format("{0} day left", _dayLeft)
                    : String.Format("{0} days left", _dayLeft);
            }
        }

        public string LicenseMode
        {
            get { return LicenseManager.LicenseStatus.LicenseTypeName; }
        }

        public string LicenseOwner
        {
            get { return LicenseManager.LicenseStatus.Info.Licensee; }
        }

        public string LicenseNumber
        {
            get { return LicenseManager.LicenseStatus.Info.PurchasedLicenseCount.ToString(); }
        }

        public string UpgradeProtection 
        {
            // ToShortDateString uses the current culture's short date pattern.
            get { return LicenseManager.LicenseStatus.Info.UpgradeDate.ToShortDateString(); }
        }

        public LicenseType LicenseType
        {
            // Goes through the virtual method, so an override also drives ButtonVisible.
            get { return GetLicenseType(); }

        }
        #endregion

        #region Private methods

        private static string GetVersionOfAssembly(Assembly assembly)
        {
            return assembly.GetName().Version.ToString(3);
        }

        #endregion

        #region Properties

        public Visibility ButtonVisible
        {
            get
            {
                // Visible only when the type is LicenseMode; trial, free and the subclass's
                // Unstable type all collapse it.
                return (LicenseType != LicenseType.LicenseMode)
                    ? Visibility.Collapsed
                    : Visibility.Visible;
            }
        }

        public ICommand LoadLicenseCommand
        {
            get { return _loadLicenseCommand; }
            // The protected setter lets subclasses such as LicenseViewModelUnstable swap in their
            // own load command.
            protected set { _loadLicenseCommand = value; }
        }

        public ICommand DeleteCommand
        {
            get { return _deleteCommand; }
            private set { _deleteCommand = value; }
        }

        public ICommand UpdateCommand
        {
            get { return _updateCommand; }
            private set { _updateCommand = value; }
        }


        public bool IsLocalLicense
        {
            get { return _islocalLicense; }
            set { _islocalLicense = value; }
        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// Gets the type of the license.
        /// </summary>
        /// <returns></returns>
        protected virtual LicenseType GetLicenseType()
        {
            LicenseType licenseType = LicenseType.FreeMode;

            // With no status loaded the result is FreeMode, the same as for the freeware modes.
            if (LicenseManager.LicenseStatus == null) return licenseType;

            switch (LicenseManager.LicenseStatus.Mode)
            {
                case SkyLock.LicenseMode.Trial:
                    licenseType = LicenseType.TrialMode;
                    break;
                case SkyLock.LicenseMode.DynamicFreeware:
                case SkyLock.LicenseMode.StaticFreeware:
                    licenseType = LicenseType.FreeMode;
                    break;
                case SkyLock.LicenseMode.StaticLicense:
                case SkyLock.LicenseMode.DynamicLicense:
                case SkyLock.LicenseMode.CounterPathLicence:
                    licenseType = LicenseType.LicenseMode;
                    break;
                // Any mode not listed throws, so a new SkyLock.LicenseMode value needs a case
                // here; otherwise reading LicenseType or ButtonVisible fails.
                default:
                    throw new NotImplementedException(string.Format("{0} Mode not implemented!",
                        LicenseManager.LicenseStatus.Mode));
            }


            return licenseType;
        }
        #endregion
    }
}
