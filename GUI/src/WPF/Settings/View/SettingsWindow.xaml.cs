/*
 * Acts as the frame for the settings pages: TransitionTo swaps the page shown in CurrentView, and
 * Save first asks the view model for a validation message. Only an empty message saves and closes
 * the window, and Result then reports true; Cancel or any other way of closing leaves it false.
 */
namespace GUI.WPF.Settings.View
{
    using System.Windows;
    using CommunicationProviders.Rington;
    using GUI.Import;
    using GUI.WPF.Settings.ViewModel;
    using SaveWindowPosition;

    /// <summary>
    /// Interaction logic for SettingsWindow.xaml
    /// </summary>
    public partial class SettingsWindow
    {
        private readonly SettingsViewModel _controller;
        private bool _result;

        public SettingsWindow(SettingsViewModel controller)
        {
            this.InitializeComponent();
            this._controller = controller;
            new WindowSizePositionSaver(this, "SettingsWindowSizePos", SaverOption.Both);
        }

        public void TransitionTo(object view)
        {
            this.CurrentView.Content = view;
        }

        private void ImportButton_Click(object sender, RoutedEventArgs e)
        {
            new ContactListImportExport().ImportContacts();
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // Stops a test tune before closing, so it does not keep playing after Cancel.
            RingtonManager.StopTestTune();
            this.Close();
        }

        private void ExportButton_Click(object sender, RoutedEventArgs e)
        {
            new ContactListImportExport().ExportContacts();
        }

        private void SaveButton_Click(object sender, RoutedEventArgs e)
        {
            var errotText = this._controller.GetError();
            // A null or empty text means validation passed. Otherwise the message is shown, and
            // the window stays open with the edits intact.
            if (string.IsNullOrEmpty(errotText))
            {
                // Set before saving so Result reads true once the window has closed.
                this._result = true;
                this._controller.Save();
                this.Close();
            }
            else
            {
                MessageBox.Show(errotText, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        public bool Result
        {
            get
            {
                return this._result;
            }
        }
    }
}
