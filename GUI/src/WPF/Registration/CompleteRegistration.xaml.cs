using System.Windows;

namespace GUI.WPF.Registration
{
    /// <summary>
    /// The registration wizard's last page.
    /// </summary>
    public partial class CompleteRegistration : Window
    {
        public CompleteRegistration()
        {
            InitializeComponent();
        }
    }
}
