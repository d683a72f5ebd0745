using System;
using System.Windows;
using System.Windows.Input;
using GUI.Enums;
using GUI.WPF.Commands;

namespace GUI.WPF.Registration
{
    /// <summary>
    /// Base of the registration wizard's pages: the page closes when the model reaches a result.
    /// </summary>
    public abstract class RegistrationPageViewModel
    {
        protected readonly RegistrationModel _model;
        private readonly Window _view;

        protected RegistrationPageViewModel(RegistrationStart registrationStart, Window view, RegistrationModel model)
        {
            RegistrationStart = registrationStart;
            _view = view;
            _model = model;
            _model.DialogResultChanged += ModelDialogResultChanged;
            _view.Closed += (s, e) => _model.DialogResultChanged -= ModelDialogResultChanged;
            SkipCommand = new RelayCommand(o => _model.SkipClick());
            ProxyCommand = new RelayCommand(o => _model.ProxyClick());
        }

        public RegistrationStart RegistrationStart { get; private set; }

        public ICommand SkipCommand { get; private set; }

        public ICommand ProxyCommand { get; private set; }

        protected virtual void ModelDialogResultChanged(object sender, DialogResultChangedArgs e)
        {
            if (e.RegResult == RegistrationResult.DontDoAnything || e.RegResult == RegistrationResult.Retry)
            {
                return;
            }
            Action close = () =>
            {
                if (_view.IsVisible)
                {
                    _view.DialogResult = true;
                }
            };
            if (_view.Dispatcher.CheckAccess())
            {
                close();
            }
            else
            {
                _view.Dispatcher.BeginInvoke(close);
            }
        }
    }

    /// <summary>The wizard's first page: go on to sign up or sign in, skip, or set the proxy.</summary>
    public class WelcomeViewModel : RegistrationPageViewModel
    {
        public WelcomeViewModel(RegistrationStart registrationStart, Welcome view, RegistrationModel model)
            : base(registrationStart, view, model)
        {
            _welcome = view;
            GoFurtherCommand = new RelayCommand(o => _model.GoFurtherClick());
        }

        private readonly Welcome _welcome;

        /// <summary>The welcome window closes itself on the model's result.</summary>
        protected override void ModelDialogResultChanged(object sender, DialogResultChangedArgs e)
        {
            _welcome.Model_DialogResultChanged(sender, e);
        }

        public ICommand GoFurtherCommand { get; private set; }
    }

    /// <summary>The sign-up and sign-in page.</summary>
    public class RegistrationViewModel : RegistrationPageViewModel, ICredentialsSignUp, ICredentialsSignIn
    {
        public RegistrationViewModel(RegistrationStart registrationStart, RegistrationWindow view, RegistrationModel model)
            : base(registrationStart, view, model)
        {
            BirthYear = 1980;
            BirthMonth = 1;
            BirthDay = 1;
            SignUpCommand = new RelayCommand(o => SignUp());
            SignInCommand = new RelayCommand(o => _model.SignInClick(this));
            BackCommand = new RelayCommand(o => _model.BackClick());
        }

        public string FullName { get; set; }
        public string Email { get; set; }
        public string Password { get; set; }
        public int BirthYear { get; set; }
        public int BirthMonth { get; set; }
        public int BirthDay { get; set; }
        public string Country { get; set; }
        public string Company { get; set; }
        public string Mobile { get; set; }
        public bool GetInfoByEmail { get; set; }

        public ICommand SignUpCommand { get; private set; }
        public ICommand SignInCommand { get; private set; }
        public ICommand BackCommand { get; private set; }

        private void SignUp()
        {
            if (!RegistrationStaticMethods.NameValidating(FullName ?? string.Empty) || !RegistrationStaticMethods.MailValidating(Email))
            {
                MessageBox.Show(Locale.Localization.GetString("RegistrationFieldsIncorrect"), string.Empty, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }
            _model.ContinueClick(this);
        }
    }

    /// <summary>The last page: registration is done.</summary>
    public class CompleteRegistrationViewModel : RegistrationPageViewModel
    {
        public CompleteRegistrationViewModel(RegistrationStart registrationStart, CompleteRegistration view, RegistrationModel model)
            : base(registrationStart, view, model)
        {
            FinishCommand = new RelayCommand(o => view.DialogResult = true);
            EMail = StaticRegistrationData.EMail;
        }

        public string EMail { get; private set; }

        public ICommand FinishCommand { get; private set; }
    }
}
