using System.Windows;

namespace GUI.WPF
{
    /// <summary>
    /// Asks for a contact group's name; its view model's command creates or renames the group and
    /// closes the window.
    /// </summary>
    public partial class CreateGroupWindow : Window
    {
        public CreateGroupWindow()
        {
            InitializeComponent();
            Loaded += (sender, e) => UIGroupName.Focus();
        }
    }
}
