/*
 * Edits whether SMS messages are sent through the Sky SMS server and which email address that
 * server uses, shown as two check boxes with opposite values over the profile's App settings. Init
 * must run before Save, because Save writes into the App settings that Init took from the manager.
 */
using System.Windows.Controls;
using GarviDex;
using GarviDex.Objects;

namespace GUI.WPF.Settings.View
{
    /// <summary>
    /// Interaction logic for SMSView.xaml
    /// </summary>
    public partial class SMSView
    {
        private TorbeLioApp _profileApp;

        public SMSView()
        {
            this.InitializeComponent();
        }

        public void Init(TorbeLioManager profileManager)
        {
            this._profileApp = profileManager.App;

            this.Init();
        }

        public void Save()
        {
            // IsChecked.Value requires the box to hold true or false. Only the server choice is
            // stored, since the other box is always its opposite.
            this._profileApp.SendSMSWithSKySMSServer = this.uiSendSkyServer.IsChecked.Value;
            this._profileApp.SKySMSServerEmail = this.uiServerAddress.Text;
        }

        private void Init()
        {
            this.uiSendGWTalk.IsChecked = !this._profileApp.SendSMSWithSKySMSServer;
            this.uiSendSkyServer.IsChecked = this._profileApp.SendSMSWithSKySMSServer;
            this.uiServerAddress.Text = this._profileApp.SKySMSServerEmail;

            this.UiSendGwTalkCheckedChanged();
        }

        private void UiSendGwTalkCheckedChanged()
        {
            // The address box can be edited only while sending through the Sky server is selected.
            this.uiServerAddress.IsEnabled = this.uiSendSkyServer.IsChecked.Value;
        }

        private void SendSkyServer_CheckedChanged(object sender, System.Windows.RoutedEventArgs e)
        {
            this.UiSendGwTalkCheckedChanged();
        }
    }
}
