/*
 * Copies the PasswordBox's text into the same UserIdPasswordEditViewViewModel type as the plain
 * user-id/password view on each password change.
 */
using System.Windows.Controls;
using ElleLia.Common;
using GarviDex;
using Locale;

namespace GUI.WPF.Settings.View.Controls;

/// <summary>
/// Interaction logic for UserIdPasswordHostEditView.xaml
/// </summary>
public partial class UserIdPasswordHostEditView
{
    public UserIdPasswordHostEditView()
    {
        InitializeComponent();
    }

    private void PasswordChanged(object sender, System.Windows.RoutedEventArgs e)
    {
        // If the DataContext is missing or of another type, nothing is written.
        var viewModel = DataContext as GUI.WPF.Settings.ViewModel.Control.UserIdPasswordEditViewViewModel;
        if (viewModel != null)
        {
            viewModel.Password = ((System.Windows.Controls.PasswordBox)sender).Password;
        }
    }
}
