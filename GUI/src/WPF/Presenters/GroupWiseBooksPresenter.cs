using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using GUI.Accounts;
using GUI.Infrastructure;
using GUI.WPF.Commands;

namespace GUI.WPF.Presenters
{
    /// <summary>
    /// The online address books chosen in the profile; the selected one is read again from the
    /// GroupWise or Exchange account that is connected.
    /// </summary>
    public class GroupWiseBooksPresenter
    {
        private readonly Window _view;
        private readonly GroupWiseAccount _gwEngine;
        private readonly MsExchangeAccounts _exchangeEngine;

        public GroupWiseBooksPresenter(Window view, GroupWiseAccount gwEngine, MsExchangeAccounts exchangeEngine)
        {
            _view = view;
            _gwEngine = gwEngine;
            _exchangeEngine = exchangeEngine;
            Books = new ObservableCollection<string>();
            var books = GwtalkProfile.Instance.Profile.OnlineAddressBook;
            if (!string.IsNullOrEmpty(books))
            {
                foreach (var book in gwEngine.MakeListOnlineAddressBook(books))
                {
                    Books.Add(book);
                }
            }
            UpdateCommand = new RelayCommand(o => Update());
            CloseCommand = new RelayCommand(o => _view.Close());
        }

        public ObservableCollection<string> Books { get; private set; }

        public string SelectedBook { get; set; }

        public ICommand UpdateCommand { get; private set; }

        public ICommand CloseCommand { get; private set; }

        private void Update()
        {
            if (string.IsNullOrEmpty(SelectedBook))
            {
                return;
            }
            if (_gwEngine.IsConnected)
            {
                _gwEngine.UpdateOnlineBook(SelectedBook);
            }
            if (_exchangeEngine.IsConnected)
            {
                _exchangeEngine.UpdateOnlineBook(SelectedBook);
            }
        }
    }
}
