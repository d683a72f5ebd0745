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
}
