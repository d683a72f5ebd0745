using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using System.Windows.Input;
using CommunicationProviders.Providers.Skype;
using GUI.WPF.Commands;
using GUI.WPF.ViewModel;

namespace GUI.WPF.SearchingSkypeContactForm.ViewModel
{
    /// <summary>
    /// Search of a Skype user through the Skype account; the chosen one is the buddy to authorize.
    /// </summary>
    public class SearchingSkypeContactViewModel : ViewModelBase
    {
        private readonly Func<string, List<SkypeBuddy>> _search;
        private string _searchText;

        public event EventHandler Close = delegate { };

        public SearchingSkypeContactViewModel(Func<string, List<SkypeBuddy>> search, string accountName, TextBox searchBox)
        {
            _search = search;
            AccountName = accountName;
            Found = new ObservableCollection<SkypeBuddy>();
            SearchCommand = new RelayCommand(o => RunSearch());
            AddCommand = new RelayCommand(o => Authorize());
            if (searchBox != null)
            {
                searchBox.Focus();
            }
        }

        public string AccountName { get; private set; }

        public ObservableCollection<SkypeBuddy> Found { get; private set; }

        public SkypeBuddy SelectedBuddy { get; set; }

        public string Message { get; set; }

        public SkypeAuthorizeBuddy AuthorizeBuddy { get; private set; }

        public ICommand SearchCommand { get; private set; }

        public ICommand AddCommand { get; private set; }

        public string SearchText
        {
            get { return _searchText; }
            set
            {
                _searchText = value;
                OnPropertyChanged("SearchText");
                RunSearch();
            }
        }

        private void RunSearch()
        {
            Found.Clear();
            if (string.IsNullOrEmpty(_searchText))
            {
                return;
            }
            foreach (SkypeBuddy buddy in _search(_searchText))
            {
                Found.Add(buddy);
            }
        }

        private void Authorize()
        {
            if (SelectedBuddy == null)
            {
                return;
            }
            AuthorizeBuddy = new SkypeAuthorizeBuddy(Message ?? string.Empty, SelectedBuddy);
            Close(this, EventArgs.Empty);
        }
    }
}
