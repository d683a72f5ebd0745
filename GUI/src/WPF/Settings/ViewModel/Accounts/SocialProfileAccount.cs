using System;
using System.Collections.Generic;
using System.Windows.Input;
using GUI.WPF.Settings.Interface;
using GUI.WPF.Settings.View.Controls;
using GUI.WPF.Settings.ViewModel.Control;
using GarviDex.Objects;

namespace GUI.WPF.Settings.ViewModel.Accounts
{
    /// <summary>
    /// A social network account of the settings list, authorized through OAuth and kept in a profile token of type T
    /// (as DropboxAccount is).
    /// </summary>
    public abstract class SocialProfileAccount<T> : OAuth1Account where T : TorbeLioSocialAccount, new()
    {
        private readonly T _account;
        private DropboxAccountEditViewModel _viewModel;

        protected SocialProfileAccount(IEnumerable<AbstractAccount> accounts)
            : base(accounts)
        {
            _account = new T { Enabled = true };
        }

        protected SocialProfileAccount(T account, IEnumerable<AbstractAccount> accounts)
            : base(account.Enabled, account.UserID, account.Token, accounts)
        {
            _account = account;
            TokenSecret = account.TokenSecret;
            UserName = account.UserName;
        }

        public override string UserName { get; set; }

        public override bool IsEnable
        {
            get { return true; }
        }

        public override string DisplayName
        {
            get { return string.IsNullOrEmpty(UserName) ? UserId : UserName; }
        }

        public override string IconPath
        {
            get { return string.Format("pack://application:,,,/Komnicator;component/Icons/{0}.png", GetType().Name); }
        }

        public override bool IsChanged
        {
            get
            {
                return IsEnabled != _account.Enabled || Token != _account.Token || TokenSecret != _account.TokenSecret
                       || !string.Equals(UserId ?? string.Empty, _account.UserID ?? string.Empty, StringComparison.CurrentCultureIgnoreCase);
            }
        }

        /// <summary>The command that runs the network's authorization for the edit form.</summary>
        protected abstract ICommand CreateAuthorizeCommand(DropboxAccountEditViewModel viewModel);

        public override IPresenter AccountView
        {
            get
            {
                if (_viewModel == null)
                {
                    _viewModel = new DropboxAccountEditViewModel(this, UserId, DisplayName, Token, TokenSecret, Save);
                    _viewModel.AuthorizeCommand = CreateAuthorizeCommand(_viewModel);
                }
                _viewModel.Presenter = new SocialMediaAccountEditView();
                return _viewModel;
            }
        }

        public override TorbeLioAccount GetProfileAccount
        {
            get { return _account; }
        }

        protected override bool AllowedCountByLicense()
        {
            return CountAccountsPlusOne(Accounts) < 2;
        }

        private void Save()
        {
            Token = _viewModel.Token;
            TokenSecret = _viewModel.SecretToken;
            UserId = _viewModel.UserId;
            UserName = _viewModel.UserName;
        }

        public override void SaveProfile()
        {
            _account.Enabled = IsEnabled;
            _account.Token = Token;
            _account.TokenSecret = TokenSecret;
            _account.UserID = UserId;
            _account.UserName = UserName;
        }
    }
}
