using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Input;
using GUI.WPF.Settings.Attribytes;
using GUI.WPF.Settings.Checks;
using GUI.WPF.Settings.Enums;
using GUI.WPF.Settings.Interface;
using GUI.WPF.ViewModel;
using PelnoTro.UI.Control;
using GarviDex.Objects;

namespace GUI.WPF.Settings.ViewModel.Accounts
{
    public abstract class AbstractAccount : ViewModelBase
    {
        #region Fields

        private string _userId;
        private bool _isEnabled;
        private IEnumerable<AbstractAccount> _accounts;
        private bool _isDefault;
        private AccountState _state;

        private ICommand _deleteCommand;
        private ICommand _editCommand;

        private AccountChecker _saveChecker;

        #endregion Fields

        #region Checks
        protected abstract bool AllowedCountByLicense();

        protected virtual string AllowedAdd()
        {
            if (Accounts == null)
                return string.Empty;

            if (Accounts.Contains(this))
            {
                return string.Format(LocalizationSettings.AddAccountErrorByUserID, Environment.NewLine, UserId);
            }

            return string.Empty;
        }

        protected virtual string AllowedAccount()
        {
            if (Accounts == null)
                return string.Empty;

            if (Accounts.Any(account => account.GetType() == GetType() && account != this && UserId == account.UserId))
            {
                return string.Format(LocalizationSettings.EditAccountErrorByUserId, Environment.NewLine, UserId);
            }

            return string.Empty;
        }
        #endregion Checks

        #region ICommands

        public ICommand DeleteCommand
        {
            get { return _deleteCommand; }
            set { _deleteCommand = value; }
        }
        public ICommand EditCommand
        {
            get { return _editCommand; }
            set { _editCommand = value; }
        }

        #endregion

        #region Properties

        public AbstractAccount(IEnumerable<AbstractAccount> accounts)
        {
            _isEnabled = true;
            if(accounts == null)
                throw new ArgumentNullException("accounts");

            _accounts = accounts;
            AccountState = AccountState.Unchanged;
            AccountCheker = new AccountChecker(AllowedAdd, AllowedAccount, AllowedCountByLicense);
        }

        public AbstractAccount(bool isEnable, string userId, IEnumerable<AbstractAccount> accounts)
            : this(accounts)
        {
            IsEnabled = isEnable;
            UserId = userId;
        }

        public IEnumerable<AbstractAccount> Accounts
        {
            get { return _accounts; }
        }

        [ApplyData]
        public string UserId
        {
            get { return _userId; }
            set
            {
                _userId = value;
                OnPropertyChanged("UserId");
            }
        }

        public abstract string ProtocolName { get; }

        public abstract string DisplayName { get; }

        public abstract bool IsDeletable { get; }

        public abstract bool IsAdding { get; }

        public abstract bool IsDefaultable { get; }

        public abstract bool IsEnable { get; }

        public abstract int Weight { get; }

        public abstract string IconPath { get; }

        public abstract IPresenter AccountView { get; }

        public abstract AbstractAccount Clone();

        public AccountChecker AccountCheker
        {
            get { return _saveChecker; }
            private set { _saveChecker = value; }
        }

        public bool IsEnabled
        {
            get { return _isEnabled; }
            set
            {
                _isEnabled = value;
                OnPropertyChanged("IsEnabled");
                if (GetType() == typeof(SipAccount))
                {
                    DefaultAccountCheck(value);
                }
            }
        }

        public virtual Visibility IsVisibilForgotPassword
        {
            get { return Visibility.Collapsed; }
        }

        public bool IsDefault
        {
            get { return _isDefault; }
            set
            {
                _isDefault = value;
                OnPropertyChanged("IsDefault");
            }
        }
 

        public AccountState AccountState
        {
            get { return _state; }
            set
            {
                _state = value;
                OnPropertyChanged("AccountState");
            }
        }

        public abstract bool IsChanged { get; }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Appliying chages
        /// </summary>
        /// <param name="other">Another AbstractAccount</param>
        /// <returns>True if property changes, else false</returns>
        public bool ApplyChanges(AbstractAccount other)
        {
            return ApplyValues(other);
        }

        private void ChangeDefaultAccount()
        {
            var SipAccount = _accounts.OfType<SipAccount>().FirstOrDefault(p => p != this && p._isEnabled);

            if (SipAccount != null)
                SipAccount.IsDefault = true;
        }

        private bool IsSomeoneElseDefault()
        {
            return _accounts.OfType<SipAccount>().Any(p => p != this && p._isDefault && p._isEnabled);
        }

        public abstract void SaveProfile();

        public abstract TorbeLioAccount GetProfileAccount { get; }

        private void DefaultAccountCheck(bool value)
        {
            if (_isDefault && !value)
                ChangeDefaultAccount();
            else
                if (!IsSomeoneElseDefault())
                    IsDefault = true;
        }

        /// <summary>
        /// Change values if they different
        /// </summary>
        /// <param name="other">other account</param>
        /// <returns>is property changed</returns>
        private bool ApplyValues(AbstractAccount other)
        {
            if (GetType() != other.GetType())
                throw new ArgumentException("Cannot apply changes. Incorrect oder");
            bool isChanged = false;

            var properties = GetType().GetProperties().Where(p => Attribute.IsDefined(p, typeof(ApplyDataAttribute)));
            foreach (var property in properties)
            {
                var thisVal = property.GetValue(this, null);
                var otherVal = property.GetValue(other, null);
                if (thisVal == null || !thisVal.Equals(otherVal))
                {
                    property.SetValue(this, otherVal, null);
                    isChanged = true;
                    AccountState = AccountState.Changed;
                }
            }
            return isChanged;
        }

        protected virtual int CountAccountsPlusOne(IEnumerable<AbstractAccount> accounts)
        {
            return accounts.Count(a => a.GetType() == GetType()) + 1;
        }

        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
                return false;

            var account = obj as AbstractAccount;
            if (account == null)
                return false;

            return account.UserId != null && UserId != null && account.UserId.Equals(UserId, StringComparison.OrdinalIgnoreCase);
        }

        #endregion Methods

        #region Finalizers

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        protected override void OnDispose()
        {
            AccountCheker.Dispose();
            base.OnDispose();
        }

        #endregion Finalizers
    }
}
