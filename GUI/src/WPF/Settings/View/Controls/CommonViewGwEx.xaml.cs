using System;
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;
using GUI.WPF.Presenters;
using Locale;
using ElleLia.SoapEngine.EventHandlers;
using ElleLia.SoapEngine.Interfaces;
using GarviDex.Objects;
using GarviDex;
using SkyLock;
using Localization = Locale.Localization;

namespace GUI.WPF.Settings.View.Controls
{
    /// <summary>
    /// Логика взаимодействия для CommonViewGwEx.xaml
    /// </summary>
    public partial class CommonViewGwEx
    {
        private const int RDefaultIntervalValue = 5;
        private static bool _stat;
        public IFolderWorker _folderProvider;

        public static readonly DependencyProperty StorageNameProperty =
            DependencyProperty.Register("StorageName", typeof(string), typeof(CommonViewGwEx), new PropertyMetadata(string.Empty));

        private TorbeLioGWAdditional _currentProfile;
        private bool _isLoaded;

        public CommonViewGwEx()
        {
            LocalizationSettings.IsExchange = _stat;
            _stat = !_stat;
            InitializeComponent();
        }

        public string StorageName
        {
            get
            {
                return ((string)(GetValue(StorageNameProperty)));
            }
            set
            {
                SetValue(StorageNameProperty, value);
            }
        }

        public void Save()
        {
            SaveValues();
        }

        /// <summary>
        /// Сохраняет введенные параметры.
        /// </summary>
        private void SaveValues()
        {
            if (_isLoaded == false) return;

            _currentProfile.DialedFolder = _tbDialedFolder.Text;
            _currentProfile.IncomeFolder = _tbIncomeFolder.Text;
            _currentProfile.MissedFolder = _tbMissedFolder.Text;
            _currentProfile.SMSFolder = _TbSMSFolder.Text;
            _currentProfile.IMFolder = _TbIMFolder.Text;
            _currentProfile.GChatFolder = _tbGChatFolder.Text;
            _currentProfile.SocialFolder = uiSocialFolderSelection.Text;

            _currentProfile.DialedFolderID = _tbDialedFolder.Tag as string;
            _currentProfile.IncomeFolderID = _tbIncomeFolder.Tag as string;
            _currentProfile.MissedFolderID = _tbMissedFolder.Tag as string;
            _currentProfile.SMSFolderID = _TbSMSFolder.Tag as string;
            _currentProfile.IMFolderID = _TbIMFolder.Tag as string;
            _currentProfile.GChatFolderID = _tbGChatFolder.Tag as string;
            _currentProfile.SocialFolderID = uiSocialFolderSelection.Tag as string;

            _currentProfile.SendPhoneEvents2GW = _cbSendPhoneEvents2GW.IsChecked.Value;
            _currentProfile.SendSMSEventGW = _cbSendSMSEvents2GW.IsChecked.Value;
            _currentProfile.SendIMEventGW = _cbSendIMEvents2GW.IsChecked.Value;
            _currentProfile.SendGChatEventGW = _cbSendGChatEvents2GW.IsChecked.Value;
            _currentProfile.IMTimerInterval = _uiIMTimerInterval.Value ?? RDefaultIntervalValue;
            _currentProfile.GChatTimerInterval = _uiGChatTimerInterval.Value ?? RDefaultIntervalValue;
            _currentProfile.AttachRecord = _cbSendRecord.IsChecked.Value;

            _isLoaded = false;
            _isLoaded = true;
        }

        /// <summary>
        /// Инициализирует поля значениями из GroupWise профиля учетной записи.
        /// </summary>
        /// <param name="_currentGw"></param>
        public void InitValues(TorbeLioGWAdditional _currentGw)
        {
            _isLoaded = false;
            _currentProfile = _currentGw;
            EnableControls();
            CheckGwFolderNameAndID(ref (_currentGw.DialedFolder));
            _tbDialedFolder.Text = _currentGw.DialedFolder;
            _tbDialedFolder.Tag = _currentGw.DialedFolderID;
            CheckGwFolderNameAndID(ref (_currentGw.IncomeFolder));
            _tbIncomeFolder.Text = _currentGw.IncomeFolder;
            _tbIncomeFolder.Tag = _currentGw.IncomeFolderID;
            CheckGwFolderNameAndID(ref (_currentGw.MissedFolder));
            _tbMissedFolder.Text = _currentGw.MissedFolder;
            _tbMissedFolder.Tag = _currentGw.MissedFolderID;
            CheckGwFolderNameAndID(ref (_currentGw.RecordsFolder));
            CheckGwFolderNameAndID(ref (_currentGw.SMSFolder));
            _TbSMSFolder.Text = _currentGw.SMSFolder;
            _TbSMSFolder.Tag = _currentGw.SMSFolderID;
            CheckGwFolderNameAndID(ref (_currentGw.IMFolder));
            _TbIMFolder.Text = _currentGw.IMFolder;
            _TbIMFolder.Tag = _currentGw.IMFolderID;

            if (_currentGw.IMTimerInterval <= 0)
            {
                _currentGw.IMTimerInterval = RDefaultIntervalValue;
            }


            CheckGwFolderNameAndID(ref (_currentGw.GChatFolder));
            _tbGChatFolder.Text = _currentGw.GChatFolder;
            _tbGChatFolder.Tag = _currentGw.GChatFolderID;

            if (_currentGw.GChatTimerInterval <= 0)
            {
                _currentGw.GChatTimerInterval = RDefaultIntervalValue;
            }

            CheckGwFolderNameAndID(ref (_currentGw.SocialFolder));
            uiSocialFolderSelection.Text = _currentGw.SocialFolder;
            uiSocialFolderSelection.Tag = _currentGw.SocialFolderID;

            _cbSendSMSEvents2GW.IsChecked = _currentGw.SendSMSEventGW;
            _cbSendIMEvents2GW.IsChecked = _currentGw.SendIMEventGW;
            _cbSendGChatEvents2GW.IsChecked = _currentGw.SendGChatEventGW;
            _uiIMTimerInterval.Text = _currentGw.IMTimerInterval.ToString();
            _uiGChatTimerInterval.Text = _currentGw.GChatTimerInterval.ToString();
            _isLoaded = true;
        }

        public void InitDelegates(IFolderWorker currentFolderProvider)
        {
            _folderProvider = currentFolderProvider;
        }

        /// <summary>
        /// Подставляет папку GroupWise по умолчанию, если имя папки не задано.
        /// </summary>
        /// <param name="folderName"> Имя папки GroupWise. </param>
        private void CheckGwFolderNameAndID(ref string folderName)
        {
            if (String.IsNullOrEmpty(folderName))
            {
                folderName = Localization.GetString("GWInboxFolder");
            }
        }

        /// <summary>
        /// Подставляет папку Exchange по умолчанию, если имя папки не задано.
        /// </summary>
        /// <param name="folderName"> Имя папки Exchange. </param>
        private void CheckExchangeFolderNameAndID(ref string folderName)
        {
            if (String.IsNullOrEmpty(folderName))
            {
                folderName = Localization.GetString("MEInbox");
            }
        }

        /// <summary>
        /// Заполняет все необходимые поля, в зависимости от подгруженного аккаунта, а также настраивает доступные функции
        /// </summary>
        private void EnableControls()
        {
            EnableSendPhoneEvents2GW();
            EnableFoldersForIncomingCalls();
            EnableFoldersForOutgoingCalls();
            EnableFoldersForMissedCalls();
            EnableFoldersForSMSMessages();
            EnableFoldersForIMHistory();
            EnableSendRecordsToGw();
        }

        [FeatureId("SendPhoneEventsToGw")]
        private void EnableSendPhoneEvents2GW()
        {
            var isAllowed = LicenseManager.IsAllowed(AllowedFeature.RSendPhoneEventsToGw);
            _cbSendPhoneEvents2GW.IsEnabled = isAllowed;
            if (isAllowed)
                _cbSendPhoneEvents2GW.IsChecked = _currentProfile.SendPhoneEvents2GW;
            else
                _cbSendPhoneEvents2GW.IsChecked = false;
        }

        [FeatureId("DefineFoldersForIncomingCalls")]
        private void EnableFoldersForIncomingCalls()
        {
            var isAllowed = LicenseManager.IsAllowed(AllowedFeature.RDefineFoldersForIncomingCalls);
            _bIncoming.IsEnabled = isAllowed;
        }

        [FeatureId("DefineFoldersForOutgoingCalls")]
        private void EnableFoldersForOutgoingCalls()
        {
            var isAllowed = LicenseManager.IsAllowed(AllowedFeature.RDefineFoldersForOutgoingCalls);
            _bDial.IsEnabled = isAllowed;
        }

        [FeatureId("DefineFoldersForMissedCalls")]
        private void EnableFoldersForMissedCalls()
        {
            var isAllowed = LicenseManager.IsAllowed(AllowedFeature.RDefineFoldersForMissedCalls);
            _bMissed.IsEnabled = isAllowed;
        }

        [FeatureId("DefineFoldersForSMSMessages")]
        private void EnableFoldersForSMSMessages()
        {
            var isAllowed = LicenseManager.IsAllowed(AllowedFeature.RDefineFoldersForSMSMessages);
            _bSMSFolder.IsEnabled = isAllowed;
        }

        [FeatureId("DefineFoldersForIMHistory")]
        private void EnableFoldersForIMHistory()
        {
            var isAllowed = LicenseManager.IsAllowed(AllowedFeature.RDefineFoldersForIMHistory);
            _bIMFolder.IsEnabled = isAllowed;
            _uiIMTimerInterval.IsEnabled = isAllowed;
        }

        [FeatureId("SendRecordsToGw")]
        private void EnableSendRecordsToGw()
        {
            var isAllowed = LicenseManager.IsAllowed(AllowedFeature.RSendRecordsToGw);
            _cbSendRecord.IsEnabled = isAllowed;
            if (isAllowed)
                _cbSendRecord.IsChecked = _currentProfile.AttachRecord;
            else
                _cbSendRecord.IsChecked = false;
        }

        /// <summary>
        /// Призыв действий при попытке выбора папки GroupWise без активного аккаунта.
        /// </summary>
        /// <param name="message"> Текст сообшения. </param>
        private void CreateMessageNoActiveAccount(string message)
        {
            var formatMessage = string.Format(Localization.GetString("NoActiveMeAccount"), message);
            MessageBox.Show(formatMessage, string.Empty, MessageBoxButton.OK, MessageBoxImage.Exclamation);
        }


        private IMailFolder GetGWFolderPath()
        {
            if (_folderProvider != null && !_folderProvider.RemoteStorageIsActive())
            {
                CreateMessageNoActiveAccount(StorageName);
                return null;
            }
            ChooseGroupWiseFolderWindow chooseGwFolderWindow = new ChooseGroupWiseFolderWindow();
         
            var presenter = new ChooseGroupWiseFolderPresenter(_folderProvider, chooseGwFolderWindow);
            chooseGwFolderWindow.DataContext = presenter;
            var res = chooseGwFolderWindow.ShowDialog();
            if (res ?? false)
            {
                return presenter.LastSelectedFolder;
            }
            return null;
        }

        private void ChooseFolderClick(object sender, RoutedEventArgs e)
        {
            var btn = sender as Button;
            if (btn != null)
            {
                var folderTag = btn.Tag.ToString()[0];

                var fld = GetGWFolderPath();
                if (fld != null)
                {
                    switch (folderTag)
                    {
                        case 'd':
                            _tbDialedFolder.Text = fld.Name;
                            _tbDialedFolder.Tag = fld.ID;
                            break;
                        case 'i':
                            _tbIncomeFolder.Text = fld.Name;
                            _tbIncomeFolder.Tag = fld.ID;
                            break;
                        case 'm':
                            _tbMissedFolder.Text = fld.Name;
                            _tbMissedFolder.Tag = fld.ID;
                            break;
                        case 's':
                            _TbSMSFolder.Text = fld.Name;
                            _TbSMSFolder.Tag = fld.ID;
                            break;
                        case 'h':
                            _TbIMFolder.Text = fld.Name;
                            _TbIMFolder.Tag = fld.ID;
                            break;
                        case 'g':
                            _tbGChatFolder.Text = fld.Name;
                            _tbGChatFolder.Tag = fld.ID;
                            break;

                        case 't':
                            uiSocialFolderSelection.Text = fld.Name;
                            uiSocialFolderSelection.Tag = fld.ID;
                            break;

                        default:
                            break;
                    }
                }
            }
            return;
        }

        public bool ReturnControlErrorInput()
        {
            uint value;
            return uint.TryParse(_uiIMTimerInterval.Text, out value);
        }
    }
}
