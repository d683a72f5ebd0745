/*
 * Edits a profile's proxy settings. Init copies the held proxy into the selector and text fields,
 * and Save writes the fields back into that held proxy. Before writing, Save compares the fields
 * with the stored values and raises the shared NeedReconnectAll flag when anything differs. The
 * selected index is stored directly as ProxyType, so the selector's item order has to match the
 * TorbeLioProxyType values.
 */
using System;
using System.Windows.Controls;
using GUI.WPF.Settings.Infrastructure;
using GarviDex;
using GarviDex.Objects;

namespace GUI.WPF.Settings.View
{
    /// <summary>
    /// Interaction logic for ProxyView.xaml
    /// </summary>
    public partial class ProxyView
    {
        private TorbeLioProxy _currentProxy;
        private readonly SettingData _settingData;

        public ProxyView(SettingData settingData)
        {
            this.InitializeComponent();
            this._settingData = settingData;
            this._currentProxy = new TorbeLioProxy();
        }

        /// <summary>
        /// Null and empty count as equal. Domain, port and user name are compared ignoring case
        /// under the current culture, while the password is compared ordinally, so a password
        /// change that only alters case still counts as a change.
        /// </summary>
        private bool ProxyIsChanged()
        {
            return this._currentProxy.ProxyType != this.uiProxySelector.SelectedIndex ||
                      !String.Equals(this._currentProxy.Domain ?? String.Empty, this.uiDomain.Text ?? String.Empty,
                       StringComparison.CurrentCultureIgnoreCase) ||
                      !String.Equals(this._currentProxy.Port ?? String.Empty, this.uiPort.Text ?? String.Empty,
                       StringComparison.CurrentCultureIgnoreCase) ||
                      !String.Equals(this._currentProxy.UserName ?? String.Empty, this.uiUsername.Text ?? String.Empty,
                       StringComparison.CurrentCultureIgnoreCase) ||
                      !String.Equals(this._currentProxy.Password ?? String.Empty, this.uiPassword.Password ?? String.Empty,
                       StringComparison.Ordinal);
        }

        public void Save()
        {
            // This code only ever raises the flag, never clears it, so a change found by another
            // settings view is not undone when this view has none.
            if (!this._settingData.NeedReconnectAll)
            {
                this._settingData.NeedReconnectAll = this.ProxyIsChanged();
            }
            
            // The proxy is overwritten only after the comparison; doing it first would make
            // ProxyIsChanged always return false.
            this._currentProxy.ProxyType = this.uiProxySelector.SelectedIndex;
            this._currentProxy.Domain = this.uiDomain.Text; 
            this._currentProxy.Port = this.uiPort.Text;
            this._currentProxy.UserName = this.uiUsername.Text;
            this._currentProxy.Password = this.uiPassword.Password;
        }

        public void Init(TorbeLioManager profileManager)
        {
            // When there is no stored proxy, a default one is used so the fields still load.
            this._currentProxy = profileManager.Proxy ?? new TorbeLioProxy();

            this.Init();
        }

        private void Init()
        {
            // A stored type that is out of range leaves the selector as it is; for example, with
            // three items, a ProxyType of 3 is skipped.
            if (this.uiProxySelector.Items.Count > this._currentProxy.ProxyType)
            {
                this.uiProxySelector.SelectedIndex = this._currentProxy.ProxyType;
            }
            this.uiDomain.Text = this._currentProxy.Domain;
            this.uiPort.Text = this._currentProxy.Port;
            this.uiUsername.Text = this._currentProxy.UserName;
            this.uiPassword.Password = this._currentProxy.Password;
        }

        private void uiProxySelector_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Choosing no proxy greys out the domain, port and credential fields; any other type
            // enables them.
            this.ChangeEnabled(!this.NoProxySelected());
        }

        private void ChangeEnabled(bool enabled)
        {
            this.uiDomain.IsEnabled = enabled;
            this.uiPort.IsEnabled = enabled;
            this.uiUsername.IsEnabled = enabled;
            this.uiPassword.IsEnabled = enabled;
        }

        private bool NoProxySelected()
        {
            // The NoProxy value is compared with the selected index, so the order of the selector
            // items must follow the enum values.
            return this.uiProxySelector.SelectedIndex == (int) TorbeLioProxyType.NoProxy;
        }
    }
}
