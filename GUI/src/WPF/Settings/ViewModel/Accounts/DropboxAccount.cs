using System;
using System.Collections.Generic;
using GUI.WPF.Settings.Attribytes;
using GUI.WPF.Settings.Interface;
using GUI.WPF.Settings.View.Controls;
using GUI.WPF.Settings.ViewModel.Control;
using GUI.WPF.Settings.Commands;
using GarviDex.Objects;

namespace GUI.WPF.Settings.ViewModel.Accounts
{
    internal class DropboxAccount : OAuth1Account
    {
        // Icon path for account edit dialog
        private const string RIconPath = "pack://application:,,,/Komnicator;component/Icons/dropbox.png";
        //Sorted view weight
        private const int RWeight = 76;
        
        private DropboxAccountEditViewModel _viewModel;
        private readonly TorbeLioDropbox _account;
        private string _storageFolder;

        public DropboxAccount(IEnumerable<AbstractAccount> accounts) :
            base(accounts)
        {
            _account = new TorbeLioDropbox {Enabled = true};
        }

        public DropboxAccount(TorbeLioDropbox account, IEnumerable<AbstractAccount> accounts)
            : base(account.Enabled, account.UserID, account.Token, accounts)
        {
            _account = account;
            TokenSecret = account.TokenSecret;
        }

        /// <summary>
        /// Indicator for posibility to add model
        /// </summary>
        public override bool IsAdding => true;

        /// <summary>
        /// Allow default selection
        /// </summary>
        public override bool IsDefaultable => false;

        /// <summary>
        /// Indicator for posibility to enable model
        /// </summary>
        public override bool IsEnable => true;

        /// <summary>
        /// Indicator for changed account
        /// </summary>
        public override bool IsChanged
        {
            get
            {
                if (IsEnabled != _account.Enabled)
                    return true;

                var newUser = UserId ?? string.Empty;
                var oldUser = _account.UserID ?? string.Empty;
                if (string.Equals(newUser, oldUser, StringComparison.CurrentCultureIgnoreCase))
                    return false;

                return true;
            }
        }

        /// <summary>
        /// Sorting weight
        /// </summary>
        public override int Weight => RWeight;

        /// <summary>
        /// Name for representing in form of account list
        /// </summary>
        public override string DisplayName => Locale.StringTable.Get("DI2087");

        /// <summary>
        /// User Name for account represanting in form of account list
        /// </summary>
        public override string UserName
        {
            get { return UserId; }
            set { UserId = value; }
        }

        /// <summary>
        /// String with account type description
        /// </summary>
        public override string ProtocolName => Locale.StringTable.Get("DropboxProtocolName");

        /// <summary>
        /// Icon for account list
        /// </summary>
        public override string IconPath => Locale.StringTable.Get("DropboxIconPath");

        /// <summary>
        /// Presenter for editing account on the account edit dialog
        /// </summary>
        public override IPresenter AccountView
        {
            get
            {
                if (_viewModel == null)
                {
                    _viewModel = new DropboxAccountEditViewModel(this, UserId, DisplayName, Token, TokenSecret, Save);
                    _viewModel.AuthorizeCommand = new DropboxAuthorizeCommand(_viewModel);
                }

                _viewModel.Presenter = new SocialMediaAccountEditView();
                return _viewModel;
            }
        }

        /// <summary>
        /// Getter for profile account
        /// </summary>
        public override TorbeLioAccount GetProfileAccount { get { return _account; } }

        /// <summary>
        /// declares, that this account satisfy to license rules
        /// </summary>
        /// <returns></returns>
        [SkyLock.FeatureId("DropBoxAccounts")]
        protected override bool AllowedCountByLicense()
        {
            var sizeOfAccounts = CountAccountsPlusOne(Accounts);
            return sizeOfAccounts < 2;
        }

        /// <summary>
        /// Saving changes to this account
        /// </summary>
        public void Save()
        {
            if (_viewModel != null)
            {
                Token = _viewModel.Token;
                TokenSecret = _viewModel.SecretToken;
            }
        }

        /// <summary>
        /// Saving account data to profile
        /// </summary>
        public override void SaveProfile()
        {
            _account.Enabled = IsEnabled;
            _account.Token = Token;
            _account.TokenSecret = TokenSecret;
            _account.UserID = UserId;
        }

        /// <summary>
        /// Equality of accounts by token
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            var dropboxAccount = obj as DropboxAccount;
            if (dropboxAccount != null && dropboxAccount.Token == Token)
                return true;
            return false;
        }

        /// <summary>
        /// Making copy of account
        /// </summary>
        /// <returns></returns>
        public override AbstractAccount Clone()
        {
            return new DropboxAccount(Accounts);
        }
    }
}
