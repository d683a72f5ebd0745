using System.Windows;
using GUI.WPF.Presenters;

namespace GUI.WPF
{
    /// <summary>
    /// A modal window shown while a long task runs; its presenter closes it when the task ends.
    /// </summary>
    public partial class WaitWindow : Window
    {
        public WaitWindow()
        {
            InitializeComponent();
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            var presenter = DataContext as WaitWindowPresenter;
            if (presenter != null)
            {
                presenter.Cancel();
            }
        }
    }
}
