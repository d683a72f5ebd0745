/*
 * Code-behind for the Salesforce account edit form; it only builds the controls declared in its
 * XAML.
 */
using System.Windows.Controls;

namespace GUI.WPF.Settings.View.Controls
{
    /// <summary>
    /// Interaction logic for SalesForceAccountEditView.xaml
    /// </summary>
    public partial class SalesForceAccountEditView : UserControl
    {
        public SalesForceAccountEditView()
        {
            InitializeComponent();
        }

        private void PasswordChanged(object sender, System.Windows.RoutedEventArgs e)
        {
            var viewModel = DataContext as GUI.WPF.Settings.ViewModel.Control.UserIdPasswordEditViewViewModel;
            if (viewModel != null)
            {
                viewModel.Password = ((System.Windows.Controls.PasswordBox)sender).Password;
            }
        }
    }
}
