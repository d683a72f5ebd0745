/*
 * Drives the registration dialog. Sign-up and sign-in copy their input into shared static
 * registration data, then run the web call on one reused BackgroundWorker while a modal wait
 * window blocks. On completion the wait window closes, any stored error text is shown, and the
 * outcome is published through DialogResult and its change event. Only a non-Retry outcome is
 * published, so a failure leaves the dialog open for another try. Close requests arrive through a
 * static event broker, and the skip path depends on how registration was started and can end the
 * process.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Windows;
using GUI.Enums;
using NLog;
using GUI.WPF.Settings.View;
using GUI.WPF.Settings.ViewModel;
using GUI.WPF.Presenters;
using ElleLia.EventBroker;
using Locale;
using GarviDex;
using Localization = Locale.Localization;

namespace GUI.WPF.Registration
{
    public class RegistrationModel
    {
        /// <summary>
        /// Chooses the skip behaviour in AskForSkipingRegistration: exit prompt, marked skip, or
        /// plain skip.
        /// </summary>
        private readonly RegistrationStart _registrationStart;
        /// <summary>
        /// Static, so every constructor overwrites it and all instances share the last manager
        /// given. It is passed by ref to the sign-in call, which can replace it.
        /// </summary>
        private static TorbeLioManager _profileManager;
        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// One worker serves both sign-up and sign-in. Each run attaches its own DoWork handler
        /// just before starting and detaches it first thing, so the next run executes only the
        /// handler it attached.
        /// </summary>
        private readonly BackgroundWorker _backgroundWorker;
        private WaitWindow _waitWindow;
        private RegistrationResult _dialogResult;

        public RegistrationModel(TorbeLioManager paramProfileManager, RegistrationStart registrationStart)
        {
            _profileManager = paramProfileManager;
            _registrationStart = registrationStart;

            _backgroundWorker = new BackgroundWorker();
            _backgroundWorker.RunWorkerCompleted += BackgroundWorkerRunWorkerCompleted;
            EventBroker<ViewRegirstrationCloseArgs>.Events += View_Closing;
        }

        public void InitModel()
        {
            // Removing before adding keeps exactly one subscription, even though the constructor
            // already subscribed or InitModel runs again.
            EventBroker<ViewRegirstrationCloseArgs>.Events -= View_Closing;
            EventBroker<ViewRegirstrationCloseArgs>.Events += View_Closing;

            // Set through the field, so resetting to Retry raises no DialogResultChanged.
            _dialogResult = RegistrationResult.Retry;
        }

        #region Events

        public event EventHandler<DialogResultChangedArgs> DialogResultChanged;

        #endregion

        #region Properties

        public RegistrationResult DialogResult
        {
            get { return _dialogResult; }
            private set
            {
                _dialogResult = value;
                // Raised on every assignment, even when the value is unchanged.
                if (DialogResultChanged != null)
                    DialogResultChanged(this, new DialogResultChangedArgs(_dialogResult));
            }
        }

        #endregion

        #region Functions

        public void ContinueClick(ICredentialsSignUp credentials)
        {
            // Static members filling
            StaticRegistrationData.Birthday = new DateTime(credentials.BirthYear, credentials.BirthMonth, credentials.BirthDay);
            // The DateTime constructor above throws for an impossible date such as 31 February.
            // That happens before the worker or wait window starts.
            StaticRegistrationData.Company = credentials.Company;
            StaticRegistrationData.Country = credentials.Country;
            StaticRegistrationData.EMail = credentials.Email;
            StaticRegistrationData.FullName = credentials.FullName;
            StaticRegistrationData.Inform = credentials.GetInfoByEmail;
            StaticRegistrationData.MobilePhone = credentials.Mobile;

            _waitWindow = new WaitWindow();
            var wwPresenter = new WaitWindowPresenter(_waitWindow, Localization.GetString("ServiceSignUp"), true);

            _waitWindow.DataContext = wwPresenter;

            // Attached right before starting because ServiceSignUpAsync removes itself on entry.
            _backgroundWorker.DoWork += ServiceSignUpAsync;
            _backgroundWorker.RunWorkerAsync();

            // ShowDialog blocks here until the completion handler sets the wait window's
            // DialogResult.
            _waitWindow.ShowDialog();
        }

        private void ServiceSignUpAsync(object sender, DoWorkEventArgs e)
        {
            _backgroundWorker.DoWork -= ServiceSignUpAsync;
            var result = RegistrationResult.Retry;

            try
            {
                using (var gw = WebHelper.GetGwtalkService())
                {
                    // A fresh GUID is sent with every sign-up request.
                    var token = Guid.NewGuid().ToString();

                    var node = gw.GWT_RegistrationNew(StaticRegistrationData.EMail, StaticRegistrationData.FullName, StaticRegistrationData.Company, StaticRegistrationData.Country,
                        StaticRegistrationData.Birthday, StaticRegistrationData.MobilePhone, StaticRegistrationData.Inform, token);

                    // A null reply counts as failure. The early return leaves e.Result at its
                    // default null, which is the same signal the Retry branch below gives.
                    if (node == null)
                    {
                        result = RegistrationResult.Retry;
                        StaticRegistrationData.ErrorString = Localization.GetString("RegistrationError");

                        return;
                    }
                }

                result = RegistrationResult.GoFurther;
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
                StaticRegistrationData.ErrorString = Localization.GetString("ServiceSignUpError");
                result = RegistrationResult.Retry;
            }

            // Retry is reported as null so the completion handler leaves DialogResult untouched
            // and the dialog stays open.
            if (result != RegistrationResult.Retry)
                e.Result = result;
            else
                e.Result = null;
        }

        /// <summary>
        /// Runs on the thread that called RunWorkerAsync, so it can touch windows and show message
        /// boxes.
        /// </summary>
        private void BackgroundWorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (_waitWindow != null)
            {
                // Closes the modal wait window and lets the click method's ShowDialog call return.
                _waitWindow.DialogResult = true;
                _waitWindow = null;
            }

            if (!string.IsNullOrEmpty(StaticRegistrationData.ErrorString))
            {
                MessageBox.Show(StaticRegistrationData.ErrorString, String.Empty, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                // Cleared after showing so the same message does not appear again after the next
                // run.
                StaticRegistrationData.ErrorString = String.Empty;
            }

            if (e.Result != null)
            {
                // Only GoFurther, SignIn or another non-Retry value from sign-in reaches this
                // point.
                DialogResult = (RegistrationResult)e.Result;
            }
        }

        private void View_Closing(object sender, ViewRegirstrationCloseArgs e)
        {
            // A finished close detaches from the static broker and drops all subscribers, so the
            // static event no longer holds this model.
            if (e.WindowClosed)
            {
                EventBroker<ViewRegirstrationCloseArgs>.Events -= View_Closing;
                DialogResultChanged = null;
            }
            else
            {
                // A close attempt with no final choice yet, such as Retry or DontDoAnything, is
                // treated as a request to skip.
                if (DialogResult != RegistrationResult.SignIn
                    && DialogResult != RegistrationResult.GoFurther
                    && DialogResult != RegistrationResult.Back
                    && DialogResult != RegistrationResult.SkipRegistration)
                {
                    AskForSkipingRegistration();
                }
            }
        }

        public void GoFurtherClick()
        {
            DialogResult = RegistrationResult.GoFurther;
        }

        public void SignInClick(ICredentialsSignIn credentials)
        {
            StaticRegistrationData.EMail = credentials.Email;
            StaticRegistrationData.Password = credentials.Password;

            // BG
            _waitWindow = new WaitWindow();
            var wwPresenter = new WaitWindowPresenter(_waitWindow, Localization.GetString("ServiceSignIn"), true);

            _waitWindow.DataContext = wwPresenter;

            _backgroundWorker.DoWork += ServiceSignInAsync;
            _backgroundWorker.RunWorkerAsync();

            _waitWindow.ShowDialog();
        }

        private void ServiceSignInAsync(object sender, DoWorkEventArgs e)
        {
            _backgroundWorker.DoWork -= ServiceSignInAsync;
            var result = RegistrationResult.Retry;
            // Cleared here so the completion handler shows only this run's error.
            StaticRegistrationData.ErrorString = String.Empty;

            try
            {
                // result is passed by ref, so the call itself sets the outcome on success. Only
                // the two failure codes below override it with Retry. Example:
                // eMailOrPasswordIncorrect sets the message, forces Retry and reports null.
                var signInResult = RegistrationStaticMethods.NewServiceSignIn(ref _profileManager, ref result, StaticRegistrationData.EMail, StaticRegistrationData.Password);
                // The password is kept in static data only for the duration of this call.
                StaticRegistrationData.Password = string.Empty;

                switch (signInResult)
                {
                    case EnuSignInResult.eMailOrPasswordIncorrect:
                        StaticRegistrationData.ErrorString = Localization.GetString("MailOrPasswordIncorrect");
                        result = RegistrationResult.Retry;
                        break;
                    case EnuSignInResult.Error:
                        StaticRegistrationData.ErrorString = Localization.GetString("ErrorWhileSigningIn");
                        result = RegistrationResult.Retry;
                        break;
                }
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
                StaticRegistrationData.ErrorString = Localization.GetString("ErrorWhileSigningIn");
                result = RegistrationResult.Retry;
            }

            if (result != RegistrationResult.Retry)
                e.Result = result;
            else
                e.Result = null;
        }

        public void SkipClick()
        {
            AskForSkipingRegistration();
        }

        public void BackClick()
        {
            DialogResult = RegistrationResult.Back;
        }

        public void ProxyClick()
        {
            // The settings view model is disposed once the modal window closes.
            using (var viewModel = new SettingsViewModel())
            {
                var view = new SettingsWindow(viewModel);

                view.DataContext = viewModel;
                // Limits the settings window to the proxy section.
                viewModel.ShowOnlyProxy();

                view.ShowDialog();
            }
        }

        private void AskForSkipingRegistration()
        {
            switch (_registrationStart)
            {
                case RegistrationStart.FirstTime:
                    // The {0} placeholder in the localized text receives a line break.
                    var firstRes = MessageBox.Show(string.Format(Localization.GetString("SkipFirstMsg"), Environment.NewLine),
                        Localization.GetString("SkipRegistration"), MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.Yes;

                    if (firstRes)
                    {
                        // Answering Yes ends the process with exit code 0.
                        Environment.Exit(0);
                        _profileManager.RegistrationSkipped = true;
                    }
                    else
                        DialogResult = RegistrationResult.DontDoAnything;

                    break;
                case RegistrationStart.FromTools:
                    // Only a start from Tools records the skip on the profile manager. The default
                    // case reports the skip without recording it.
                    _profileManager.RegistrationSkipped = true;

                    DialogResult = RegistrationResult.SkipRegistration;
                    break;
                default:
                    DialogResult = RegistrationResult.SkipRegistration;
                    break;
            }
        }
        #endregion
    }
}
