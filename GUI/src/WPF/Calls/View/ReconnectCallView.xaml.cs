/*
 * Code-behind for the reconnect dialog window. It exposes Close and DialogResult through
 * ICloseRequestWindow so that a view model can end the dialog, and it lets the user drag the
 * window with the left mouse button. On load it strips the minimize and maximize buttons and sets
 * the progress image. OK closes the window directly, and Cancel runs whatever command is bound to
 * CancelButton.
 */
using System.Windows;
using ElleLia.Common;
using System.Windows.Input;
using GUI.WPF.Interfaces;

namespace GUI.WPF.Calls.View
{
    public partial class ReconnectCallView : Window, ICloseRequestWindow
    {
        public ReconnectCallView()
        {
            InitializeComponent();
        }

        void ICloseRequestWindow.Close()
        {
            this.Close();
        }

        /// <summary>
        /// In WPF, setting DialogResult on a window shown with ShowDialog also closes it; on a
        /// window that was not shown modally, WPF throws InvalidOperationException.
        /// </summary>
        bool? ICloseRequestWindow.DialogResult
        {
            get
            {
                return this.DialogResult;
            }

            set
            {
                this.DialogResult = value;
            }
        }

        private void MouseDownPressed(object sender, MouseButtonEventArgs e)
        {
            // DragMove throws unless the left button is down, so the other buttons are filtered
            // out here.
            if (e.ChangedButton == MouseButton.Left)
            {
                this.DragMove();
            }
        }

        private void WindowLoaded(object sender, RoutedEventArgs e)
        {
            WinAPI.HideMinimizeAndMaximizeButtons(this);
            SetupProgressIcon();

        }

        private void CloseWindow()
        {
            this.Close();
        }

        void SetupProgressIcon()
        {
            this.imageReconnect2.Image = PelnoTro.Resources.ResourceMap.REarthGig;
        }

        #region handle buttons clicks
        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            CloseWindow();
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // If no command is bound, Cancel does nothing and the window stays open.
            ICommand c = CancelButton.Command;
            if (c != null) c.Execute(null);
        }

        #endregion


    }
}
