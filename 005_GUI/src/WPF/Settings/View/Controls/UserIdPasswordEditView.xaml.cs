using System.Windows.Controls;
using ElleLia.Common;
using Locale;

namespace GUI.WPF.Settings.View.Controls;

/// <summary>
/// Interaction logic for UserIdPasswordEditView.xaml
/// </summary>
public partial class UserIdPasswordEditView
{
    public UserIdPasswordEditView()
    {
        InitializeComponent();
    }
}
