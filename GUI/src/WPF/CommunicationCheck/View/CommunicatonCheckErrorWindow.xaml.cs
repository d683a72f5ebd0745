/*
 * Keeps at most one error window alive through a static field: the CheckErrorWindow getter creates
 * it on first use and returns the same instance after that. ShowOff clears the field so that the
 * next access builds a new window. The button handler closes whatever window the field holds.
 */
using System.Windows;
using SaveWindowPosition;

namespace GUI.WPF.CommunicationCheck.View
{
    /// <summary>
    /// Interaction logic for CommunicatonCheckErrorWindow.xaml
    /// </summary>
    public partial class CommunicatonCheckErrorWindow : Window
    {
        /// <summary>
        /// Shared by every caller; null means the next CheckErrorWindow access creates a new
        /// window.
        /// </summary>
        static CommunicatonCheckErrorWindow _errorWindow;

        CommunicatonCheckErrorWindow()
        {
            InitializeComponent();
            new WindowSizePositionSaver(this, "CommunicationCheckErrorWindow", SaverOption.Both);
        }

        public static CommunicatonCheckErrorWindow CheckErrorWindow
        {
            get
            {
                if (_errorWindow == null)
                {
                    _errorWindow = new CommunicatonCheckErrorWindow();
                }
                // Runs on every access, so each caller moves focus to the window, whether it was
                // just created or already existed.
                _errorWindow.Focus();
                return _errorWindow;
            }
        }

        public void ShowOff()
        {
            _errorWindow = null;
        }

        /// <summary>
        /// Closes the shared instance, not the sender's window; both are the same while the field
        /// is set.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            _errorWindow.Close();
        }
    }
}
