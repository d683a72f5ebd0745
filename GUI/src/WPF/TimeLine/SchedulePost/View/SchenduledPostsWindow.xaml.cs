/*
 * Hosts the scheduled posts list: the constructor makes a ScheduledPostViewModel the data context,
 * and closing disposes that view model so its refresh timer and its subscription to the data
 * manager stop.
 */
namespace GUI.WPF.TimeLine.SchedulePost.View
{
    using System.Windows;
    using GUI.WPF.TimeLine.SchedulePost.ViewModel;
    using SaveWindowPosition;

    /// <summary>
    /// Interaction logic for SchenduledPostsWindow.xaml
    /// </summary>
    public partial class SchenduledPostsWindow : Window
    {
        private bool _needClose;
        private ScheduledPostViewModel _viewModel;
        public SchenduledPostsWindow()
        {
            InitializeComponent();
            _viewModel = new ScheduledPostViewModel();
            this.DataContext = _viewModel;
            // The saver is not kept in a field; the string is the key this window is registered
            // under.
            new WindowSizePositionSaver(this, "SchenduledPostsWindow", SaverOption.Both);
        }

        /// <summary>
        /// Handler for the window's closing event, matching the Closing signature; disposing here
        /// releases the view model's hold on the shared data manager.
        /// </summary>
        private void ClosingWindow(object sender, System.ComponentModel.CancelEventArgs e)
        {
            _viewModel.Dispose();
            _viewModel = null;
        }

        public bool NeedClose
        {
            get
            {
                return _needClose;
            }

            set
            {
                _needClose = value;
            }
        }
    }

}
