/*
 * Code-behind for a view whose only work is loading its markup.
 */
using System.Windows.Controls;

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
