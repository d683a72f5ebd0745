using System;
using System.Collections.Generic;
using GUI.WPF.Settings.Attribytes;
using GUI.WPF.Settings.Interface;
using GUI.WPF.Settings.View.Controls;
using GUI.WPF.Settings.ViewModel.Control;
using GarviDex.Objects;

namespace GUI.WPF.Settings.ViewModel.Accounts
{
    public class FacebookAccount : AbstractAccount
    {
        // Weight for sorting
        private const int RWeight = 70;
        // Icon path for account edit dialog
        private const string RIconPath = "pack://application:,,,/Komnicator;component/Icons/Facebook_16X16.png";

        private readonly TorbeLioFB _account;
        private UserIdPasswordEditViewViewModel _editViewModel;

        public FacebookAccount(IEnumerable<AbstractAccount> accounts) :
            base(accounts)
        {
            //Account profile class
            _account = new TorbeLioFB {Enabled = true};
        }

        public FacebookAccount(TorbeLioFB account, IEnumerable<AbstractAccount> accounts)
            : base(account.Enabled, account.UserID, accounts)
        {
            _account = account;
            Password = account.Password;
        }

        /// <summary>
        ///  Main icon resource
        /// </summary>
        public static string Icon => Locale.StringTable.Get("FacebbokIconPath");

        /// <summary>
        /// Name for serializing
        /// </summary>
        public override string ProtocolName => Locale.StringTable.Get("FacebookAccountProtocolName");

        /// <summary>
        /// User name for showing in account list
        /// </summary>
        public override string DisplayName => UserId;

        /// <summary>
        /// Allow to delete this account
        /// </summary>
        public override bool IsDeletable { get { return true; } }

        /// <summary>
        /// Indicator
        /// </summary>
        public override bool IsAdding { get { return true; } }

        /// <summary>
        /// Not allow default selection
        /// </summary>
        public override bool IsDefaultable { get { return false; } }

        /// <summary>
        /// Indicator
        /// </summary>
        public override bool IsEnable { get { return true; } }

        /// <summary>
        /// Sort vieved list
        /// </summary>
        public override int Weight { get { return RWeight; } }

        /// <summary>
        /// Icon wiewed in account list
        /// </summary>
        public override string IconPath => Locale.StringTable.Get("FacebookAccountIconPath");

        /// <summary>
        /// Account edit dialog
        /// </summary>
        public override IPresenter AccountView
        {
            get
            {
                if (_editViewModel == null)
                    _editViewModel = new UserIdPasswordEditViewViewModel(this, UserId, Password, Save);

                _editViewModel.Presenter = new UserIdPasswordEditView();
                return _editViewModel;
            }
        }

        private void Save()
        {
            if (_editViewModel != null)
            {
                UserId = _editViewModel.UserId;
                Password = _editViewModel.Password;
            }
        }

        public override AbstractAccount Clone()
        {
            return new FacebookAccount(Accounts);
        }

        /// <summary>
        /// Indication for account saving
        /// </summary>
        public override bool IsChanged
        {
            get
            {
                return !_account.UserID.Equals(UserId) || !_account.Password.Equals(Password) || _account.Enabled != IsEnabled;
            }
        }

        /// <summary>
        /// Save account data to profile
        /// </summary>
        public override void SaveProfile()
        {
            _account.Enabled = IsEnabled;
            _account.Password = Password;
            _account.UserID = UserId;
        }

        public override TorbeLioAccount GetProfileAccount
        {
            get { return _account; }
        }

        /// <summary>
        /// declares, that this account satisfy to license rules
        /// </summary>
        /// <returns></returns>
        [SkyLock.FeatureId("FacebookAccounts")]
        protected override bool AllowedCountByLicense()
        {
            var sizeOfAccounts = CountAccountsPlusOne(Accounts);

            return sizeOfAccounts < 2;
        }

        /// <summary>
        /// Simple implemented password
        /// </summary>
        [ApplyData]
        public string Password { get; set; }
    }
}
