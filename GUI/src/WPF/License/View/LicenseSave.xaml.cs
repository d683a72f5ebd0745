/*
 * Code-behind for the license save window. Ok_Clicked only closes the window. LocallChecked and
 * LocallUnChecked copy true or false into LicenseSaveViewModel.IsLocal, which the save command
 * reads when it runs.
 */
using System.Reflection;
using System.Windows;
using GUI.WPF.License.ViewModel;
using GUI.WPF.StaticTools;
using SkyLock;

using System.ComponentModel;
using NLog;

namespace GUI.WPF.License.View
{
    /// <summary>
    /// Interaction logic for LicenseSave.xaml
    /// </summary>
    [Obfuscation(Exclude = true)]
    public partial class LicenseSave : Window
    {
        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();
        public LicenseSave()
        {
            InitializeComponent();
        }

        

        private void Ok_Clicked(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void LocallChecked(object sender, RoutedEventArgs e)
        {
            // If the DataContext is not a LicenseSaveViewModel or is not yet set, the event is
            // ignored and IsLocal keeps its previous value.
            var _model = this.DataContext as LicenseSaveViewModel;
            if (_model == null)
                return;
            _model.IsLocal = true;
        }

        private void LocallUnChecked(object sender, RoutedEventArgs e)
        {
            var _model = this.DataContext as LicenseSaveViewModel;
            if (_model == null)
                return;
            _model.IsLocal = false;
        }
    }
}
