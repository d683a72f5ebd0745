/*
 * Code-behind for the communication check window: it loads the XAML and saves and restores the
 * window's size and position under a fixed key.
 */
using System.Windows;

namespace GUI.WPF.CommunicationCheck.View
{
    /// <summary>
    /// Interaction logic for CommunicationCheckWindow.xaml
    /// </summary>
    public partial class CommunicationCheckWindow : Window
    {
        public CommunicationCheckWindow()
        {
            InitializeComponent();

            // The saver is not kept in a field, so it is assumed to stay alive through the
            // handlers it attaches to this window.
            new SaveWindowPosition.WindowSizePositionSaver(this, "CommunicationCheckWindow", SaveWindowPosition.SaverOption.Both);
        }
    }
}
