/*
 * Code-behind for the SIP account edit form, which only builds the controls declared in its XAML.
 */
using System.Windows.Controls;

namespace GUI.WPF.Settings.View.Controls
{
    /// <summary>
    /// Interaction logic for SipAccountEditView.xaml
    /// </summary>
    public partial class SipAccountEditView : UserControl
    {
        public SipAccountEditView()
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
