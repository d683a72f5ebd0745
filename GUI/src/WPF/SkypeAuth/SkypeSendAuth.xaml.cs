using System.Windows;

namespace GUI.WPF.SkypeAuth
{
    /// <summary>
    /// Asks the user for the message of a Skype authorization request; OK sends it through SkypeSendAuthModel.
    /// </summary>
    public partial class SkypeSendAuth : Window
    {
        public SkypeSendAuth()
        {
            InitializeComponent();
        }

        private void SendClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
