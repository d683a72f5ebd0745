/*
 * Window code-behind that serves two controller calls: it shows a warning message box captioned
 * with RInformation, and it closes itself through an explicit interface implementation.
 */
using System.Windows;
using GUI.WPF.Settings.Interface;

namespace GUI.WPF.Settings.View
{
    public partial class AccountEdit : IWindowAccounntEdditController
    {
        public AccountEdit()
        {
            InitializeComponent();
        }


        public void ShowMessage(string message)
        {
            MessageBox.Show(message, RInformation, MessageBoxButton.OK, MessageBoxImage.Warning);
        }

        void IWindowAccounntEdditController.Close()
        {
            Close();
        }
    }
}
