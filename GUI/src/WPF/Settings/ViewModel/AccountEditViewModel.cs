using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GUI.WPF.Commands;
using GUI.WPF.Settings.Infrastructure;
using GUI.WPF.Settings.Infrastructure.Protocols;
using GUI.WPF.Settings.Interface;
using GUI.WPF.Settings.View;
using GUI.WPF.Settings.ViewModel.Accounts;

namespace GUI.WPF.Settings.ViewModel
{
    /// <summary>
    /// The account edit dialog: for a new account the chosen protocol gives a fresh account and its form, for an
    /// existing one its own form; Save applies the form through AccountEditor.
    /// </summary>
    public class AccountEditViewModel : GUI.WPF.ViewModel.ViewModelBase
    {
        private readonly AccountController _controller;
        private readonly AccountEdit _window;
        private readonly bool _edit;
        private ProtocolItem _selectedProtocol;
        private AccountEditor _editor;

        public AccountEditViewModel(AccountController controller, AccountEdit window, bool edit)
        {
            _controller = controller;
            _window = window;
            _edit = edit;
            SaveCommand = new RelayCommand(o => Save());
            CancelCommand = new RelayCommand(o => _window.Close());
        }

        public IEnumerable<ProtocolItem> Protocols
        {
            get { return _controller.Protocols; }
        }

        public Visibility ProtocolsVisibility
        {
            get { return _edit ? Visibility.Collapsed : Visibility.Visible; }
        }

        public ProtocolItem SelectedProtocol
        {
            get { return _selectedProtocol; }
            set
            {
                _selectedProtocol = value;
                AbstractAccount account = value.Account.Clone();
                IPresenter presenter = account.AccountCheker.CanAddByCount() ? account.AccountView : new PresenterEmpty();
                SetEditor(presenter);
            }
        }

        public UserControl Editor
        {
            get { return _editor == null ? null : _editor.Presenter; }
        }

        public ICommand SaveCommand { get; private set; }

        public ICommand CancelCommand { get; private set; }

        public void EditAccount(AbstractAccount account)
        {
            SetEditor(account.AccountView);
        }

        private void SetEditor(IPresenter presenter)
        {
            _editor = new AccountEditor(presenter, _controller, _window, _edit);
            OnPropertyChanged("Editor");
        }

        private void Save()
        {
            if (_editor == null)
            {
                return;
            }
            string error;
            if (_editor.TryApply(out error))
            {
                _window.Close();
            }
            else if (!string.IsNullOrEmpty(error))
            {
                _window.ShowMessage(error);
            }
        }
    }
}
