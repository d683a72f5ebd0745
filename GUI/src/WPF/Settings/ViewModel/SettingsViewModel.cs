using System.Collections.Generic;
using System.Windows.Controls;
using GarviDex;
using GarviDex.Objects;
using GUI.Infrastructure;
using GUI.WPF.Settings.Commands;
using GUI.WPF.Settings.Infrastructure;
using GUI.WPF.Settings.Infrastructure.Builders;
using GUI.WPF.Settings.Interface;
using GUI.WPF.Settings.View;

namespace GUI.WPF.Settings.ViewModel
{
    /// <summary>
    /// The settings window's model: the accounts list built from the profile and the setting sections, each read
    /// from the profile and written back on Save; SettingData tells what the saved changes need.
    /// </summary>
    public class SettingsViewModel : GUI.WPF.ViewModel.ViewModelBase, ISettingsModel, ISettingsController
    {
        private readonly SettingData _settingData = new SettingData();
        private Builder _builder;
        private TorbeLioManager _profile;
        private AudioView _audioView;
        private CallsView _callsView;
        private IMView _imView;
        private SMSView _smsView;
        private ProxyView _proxyView;
        private SyncView _syncView;
        private TabControl _tabs;

        public SettingsViewModel()
        {
            ReloadProfile(GwtalkProfile.Instance.Profile);
        }

        public SettingData SettingData
        {
            get { return _settingData; }
        }

        public AccountController AccountController
        {
            get { return _builder.AccountController; }
        }

        public UserControl ViewPanel { get; set; }

        public List<TorbeLioSip> ChangedSipAccounts
        {
            get { return _settingData.ChangedSipAccounts; }
        }

        public void ReloadProfile(TorbeLioManager newProfile)
        {
            if (_builder != null)
            {
                _builder.Dispose();
            }
            _profile = newProfile;
            _builder = new Builder(newProfile);

            var accountsView = new AccountsListView { DataContext = new AccountsListViewModel(_builder.AccountController) };
            _audioView = new AudioView(_settingData);
            _callsView = new CallsView();
            _imView = new IMView();
            _smsView = new SMSView();
            _proxyView = new ProxyView(_settingData);
            _syncView = new SyncView();
            _audioView.Init(newProfile);
            _callsView.Init(newProfile);
            _imView.Init(newProfile);
            _smsView.Init(newProfile);
            _proxyView.Init(newProfile);
            _syncView.Init(newProfile);

            _tabs = new TabControl();
            AddTab(Locale.Localization.GetString("SettingsAccounts"), accountsView);
            AddTab(Locale.Localization.GetString("SettingsAudio"), _audioView);
            AddTab(Locale.Localization.GetString("SettingsCalls"), _callsView);
            AddTab(Locale.Localization.GetString("SettingsIM"), _imView);
            AddTab(Locale.Localization.GetString("SettingsSMS"), _smsView);
            AddTab(Locale.Localization.GetString("SettingsProxy"), _proxyView);
            AddTab(Locale.Localization.GetString("SettingsSync"), _syncView);
            ViewPanel = new UserControl { Content = _tabs };
            OnPropertyChanged("ViewPanel");
        }

        /// <summary>Only the proxy section is shown (the registration wizard's proxy button).</summary>
        public void ShowOnlyProxy()
        {
            _tabs.SelectedIndex = 5;
            for (int i = 0; i < _tabs.Items.Count; i++)
            {
                if (i != 5)
                {
                    ((TabItem)_tabs.Items[i]).Visibility = System.Windows.Visibility.Collapsed;
                }
            }
        }

        public string GetError()
        {
            return _audioView.SelectedCodecsListIsEmpty() ? Locale.Localization.GetString("SettingsNoCodecSelected") : string.Empty;
        }

        public void Save()
        {
            _audioView.Save();
            _callsView.Save();
            _imView.Save();
            _smsView.Save();
            _proxyView.Save();
            _syncView.Save();
            SaveAccounts();
            _settingData.ShowCloseForm = _profile.App.ShowCloseForm;
        }

        public void SaveAccounts()
        {
            _builder.SaveAccount(_settingData);
        }

        public bool UpdateAudioDevice(TorbeLioAudioVideo audioVideoDevices)
        {
            _audioView.UpdateDevice(audioVideoDevices);
            return _settingData.UpdateAudioDevice(audioVideoDevices);
        }

        #region ISettingData

        public bool NeedReconnectAll { get { return _settingData.NeedReconnectAll; } }
        public bool IsNeedReconnectTwitter { get { return _settingData.IsNeedReconnectTwitter; } }
        public bool IsNeedReconnectLinkedIn { get { return _settingData.IsNeedReconnectLinkedIn; } }
        public bool IsNeedReconnectIM { get { return _settingData.IsNeedReconnectIM; } }
        public bool IsNeedReconnecetFacebook { get { return _settingData.IsNeedReconnecetFacebook; } }
        public bool IsNeedReconnectGoogleTalk { get { return _settingData.IsNeedReconnectGoogleTalk; } }
        public bool IsNeedReconnectSip { get { return _settingData.IsNeedReconnectSip; } }
        public bool IsNeedReconnectGw { get { return _settingData.IsNeedReconnectGw; } }
        public bool IsNeedReconnectSalesForce { get { return _settingData.IsNeedReconnectSalesForce; } }
        public bool IsNeedDeleteAddressBooks { get { return _settingData.IsNeedDeleteAddressBooks; } }
        public bool IsNeedDeleteAddressBooksExchange { get { return _settingData.IsNeedDeleteAddressBooksExchange; } }
        public bool IsNeedReconnectNovell { get { return _settingData.IsNeedReconnectNovell; } }
        public bool IsNeedReconnectSkype { get { return _settingData.IsNeedReconnectSkype; } }
        public bool IsNeedReconnectVkontakte { get { return _settingData.IsNeedReconnectVkontakte; } }
        public bool IsNeedReconnectAIM { get { return _settingData.IsNeedReconnectAIM; } }
        public bool IsNeedReconnectFacebookTimeLine { get { return _settingData.IsNeedReconnectFacebookTimeLine; } }
        public bool IsNeedGoogleTalkTimeLineReconnect { get { return _settingData.IsNeedGoogleTalkTimeLineReconnect; } }
        public bool IsNeedReconnectLyncAccount { get { return _settingData.IsNeedReconnectLyncAccount; } }
        public bool IsNeedICQReconnect { get { return _settingData.IsNeedICQReconnect; } }
        public bool ShowCloseForm { get { return _settingData.ShowCloseForm; } }

        #endregion

        protected override void OnDispose()
        {
            _builder.Dispose();
            base.OnDispose();
        }

        private void AddTab(string header, object content)
        {
            _tabs.Items.Add(new TabItem { Header = header, Content = content });
        }
    }

    /// <summary>The accounts list of the settings: the accounts and the add, edit and delete commands.</summary>
    public class AccountsListViewModel
    {
        public AccountsListViewModel(AccountController controller)
        {
            Controller = controller;
            _editPresenter = new EditPresenter(controller);
            AddCommand = new AddAccountCommand(_editPresenter);
            foreach (var account in controller.Accounts)
            {
                SetCommands(account);
            }
            controller.Accounts.CollectionChanged += (s, e) =>
            {
                if (e.NewItems != null)
                {
                    foreach (GUI.WPF.Settings.ViewModel.Accounts.AbstractAccount account in e.NewItems)
                    {
                        SetCommands(account);
                    }
                }
            };
        }

        private readonly EditPresenter _editPresenter;

        private void SetCommands(GUI.WPF.Settings.ViewModel.Accounts.AbstractAccount account)
        {
            account.EditCommand = new EditAccountCommand(_editPresenter, account);
            account.DeleteCommand = new DeleteAccountCommand(account, Controller);
        }

        public AccountController Controller { get; private set; }

        public System.Collections.ObjectModel.ObservableCollection<GUI.WPF.Settings.ViewModel.Accounts.AbstractAccount> Accounts
        {
            get { return Controller.Accounts; }
        }

        public System.Windows.Input.ICommand AddCommand { get; private set; }
    }
}
