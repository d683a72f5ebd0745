using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using GUI.WPF.Settings.Attribytes;
using GUI.WPF.Settings.Interface;
using GUI.WPF.Settings.View.Controls;
using GUI.WPF.Settings.ViewModel.Control;
using GarviDex.Objects;

namespace GUI.WPF.Settings.ViewModel.Accounts
{
    /// <summary>
    /// An account of the settings list kept in a profile object of type T: Load reads the profile object,
    /// Write fills one, and the account is changed when writing it over a copy of the stored object changes a field.
    /// </summary>
    public abstract class ProfileAccount<T> : AbstractAccount where T : TorbeLioAccount, new()
    {
        protected readonly T _account;
        private UserIdPasswordEditViewViewModel _editViewModel;

        protected ProfileAccount(IEnumerable<AbstractAccount> accounts)
            : base(accounts)
        {
            _account = new T();
            IsEnabled = true;
        }

        protected ProfileAccount(T account, IEnumerable<AbstractAccount> accounts)
            : base(accounts)
        {
            _account = account;
            Load(account);
        }

        [ApplyData]
        public string Password { get; set; }

        [ApplyData]
        public string Host { get; set; }

        public override string DisplayName
        {
            get { return UserId; }
        }

        public override bool IsDeletable
        {
            get { return true; }
        }

        public override bool IsAdding
        {
            get { return true; }
        }

        public override bool IsDefaultable
        {
            get { return false; }
        }

        public override bool IsEnable
        {
            get { return true; }
        }

        public override string IconPath
        {
            get { return string.Format("pack://application:,,,/Komnicator;component/Icons/{0}.png", GetType().Name); }
        }

        public override IPresenter AccountView
        {
            get
            {
                if (_editViewModel == null)
                {
                    _editViewModel = new UserIdPasswordEditViewViewModel(this, UserId, Password, SaveEdit) { Host = Host };
                    Prepare(_editViewModel);
                }
                _editViewModel.Presenter = CreateView();
                return _editViewModel;
            }
        }

        public override TorbeLioAccount GetProfileAccount
        {
            get { return _account; }
        }

        /// <summary>The profile object differs from what the account would write now.</summary>
        public override bool IsChanged
        {
            get
            {
                var current = new T();
                var fields = typeof(T).GetFields();
                foreach (var info in fields)
                {
                    info.SetValue(current, info.GetValue(_account));
                }
                Write(current);
                return fields.Any(f => !Equals(f.GetValue(current), f.GetValue(_account)));
            }
        }

        public override void SaveProfile()
        {
            Write(_account);
        }

        protected virtual UserControl CreateView()
        {
            return string.IsNullOrEmpty(Host) && !(this is IHostAccount) ? (UserControl)new UserIdPasswordEditView() : new UserIdPasswordHostEditView();
        }

        protected virtual void SaveEdit()
        {
            UserId = _editViewModel.UserId;
            Password = _editViewModel.Password;
            Host = _editViewModel.Host;
            Saved(_editViewModel);
        }

        protected virtual void Prepare(UserIdPasswordEditViewViewModel editViewModel)
        {
        }

        protected virtual void Saved(UserIdPasswordEditViewViewModel editViewModel)
        {
        }

        protected abstract void Load(T account);

        protected abstract void Write(T account);
    }

    /// <summary>Marks the accounts whose edit form asks for a server.</summary>
    public interface IHostAccount
    {
    }
}
