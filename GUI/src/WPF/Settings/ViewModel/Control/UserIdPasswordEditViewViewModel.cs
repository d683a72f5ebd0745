using System;
using System.Windows.Controls;
using System.Windows.Input;
using GUI.WPF.Settings.Checks;
using GUI.WPF.Settings.Interface;
using GUI.WPF.Settings.Model;
using GUI.WPF.Settings.ViewModel.Accounts;
using GUI.WPF.ViewModel;

namespace GUI.WPF.Settings.ViewModel.Control
{
    /// <summary>
    /// The edit form of an account: the view shows this model's values, Save hands them back to the account.
    /// </summary>
    public abstract class AccountEditViewModelBase : ViewModelBase, IPresenter
    {
        private readonly Action _save;
        private UserControl _presenter;

        protected AccountEditViewModelBase(AbstractAccount account, string userId, Action save)
        {
            Account = account;
            UserId = userId;
            _save = save;
        }

        public event EventHandler ValideChanged = delegate { };

        public AbstractAccount Account { get; private set; }

        public string UserId { get; set; }

        public UserControl Presenter
        {
            get { return _presenter; }
            set
            {
                _presenter = value;
                _presenter.DataContext = this;
            }
        }

        public virtual bool IsValid
        {
            get { return !string.IsNullOrEmpty(UserId); }
        }

        public bool Save()
        {
            if (!IsValid)
            {
                return false;
            }
            _save();
            return true;
        }

        public virtual void Reset()
        {
            UserId = Account.UserId;
            OnPropertyChanged("UserId");
        }

        public void UpdateOldValues()
        {
            Save();
        }

        public CheckerResult CanEdit()
        {
            return Account.AccountCheker.AllwowedAccount();
        }

        public CheckerResult CanAdd()
        {
            return Account.AccountCheker.CanAdd();
        }

        protected void RaiseValideChanged()
        {
            ValideChanged(this, EventArgs.Empty);
        }
    }

    /// <summary>Edit form of an account signed in with a user id and a password, and for some kinds a server.</summary>
    public class UserIdPasswordEditViewViewModel : AccountEditViewModelBase
    {
        public UserIdPasswordEditViewViewModel(AbstractAccount account, string userId, string password, Action save)
            : base(account, userId, save)
        {
            Password = password;
        }

        public string Password { get; set; }

        public string Host { get; set; }

        public int Port { get; set; }

        public string SecurityToken { get; set; }
    }

    /// <summary>Edit form of an account authorized through OAuth: the authorize command fills the token.</summary>
    public class DropboxAccountEditViewModel : AccountEditViewModelBase, IAuthModel
    {
        public DropboxAccountEditViewModel(AbstractAccount account, string userId, string userName, string token, string secretToken, Action save)
            : base(account, userId, save)
        {
            UserName = userName;
            Token = token;
            SecretToken = secretToken;
        }

        public string Token { get; set; }

        public string SecretToken { get; set; }

        public string UserName { get; set; }

        public ICommand AuthorizeCommand { get; set; }

        public override bool IsValid
        {
            get { return !string.IsNullOrEmpty(Token); }
        }
    }
}
