using System.Windows.Input;
using PelnoTro.UI.Control.SearchContacts.Data;
using PelnoTro.UI.Control.SearchContacts.ViewModel;

namespace PelnoTro.UI.Control.SearchContacts.View
{
    public partial class ListBoxContactSearcher
    {
        private readonly Search _search;

        public ListBoxContactSearcher()
        {
            _search = new Search();
            InitializeComponent();
            DataContext = _search.ViewModel;
        }

        public Search Search
        {
            get { return _search; }
        }

        private void StackPanel_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ClickCount > 1)
            {
                _search.ItemClicked(UILBSearch.SelectedItem as ContactViewModel);
            }
        }
    }
}
