using System.Windows;
using System.Windows.Controls;

namespace GUI.WPF.Registration
{
    /// <summary>
    /// The registration wizard's sign-up and sign-in page.
    /// </summary>
    public partial class RegistrationWindow : Window
    {
        public RegistrationWindow()
        {
            InitializeComponent();
        }

        private void PasswordChanged(object sender, RoutedEventArgs e)
        {
            var viewModel = DataContext as RegistrationViewModel;
            if (viewModel != null)
            {
                viewModel.Password = ((PasswordBox)sender).Password;
            }
        }
    }
}
