using System.Windows.Controls;
using GUI.Languages;

namespace GUI.WPF.Settings.View
{
    public partial class AccountsListView
    {
        public AccountsListView()
        {
            InitializeComponent();
        }
    }
}
