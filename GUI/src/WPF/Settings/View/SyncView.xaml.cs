/*
 * Shows and edits the synchronization settings of a profile manager. Init must run before Save: it
 * stores the manager and its Synchronization object, loads the cloud and Salesforce values into
 * the controls, and passes the GroupWise and Exchange sections to their sub-controls. Save writes
 * the control values back into that same Synchronization object and asks both sub-controls to
 * save. Checking the send-profile box asks the server for a sequence number and a date. If a
 * stored profile exists, the user may download it; the downloaded profile is merged with local
 * values and raised through ProfileChanged.
 */
namespace GUI.WPF.Settings.View
{
    using System;
    using System.Windows;
    using System.Windows.Input;

    using Locale;

    using NLog;
    using GUI.WPF.Settings.EventArgyments;

    /// <summary>
    ///     Interaction logic for SyncView.xaml
    /// </summary>
    public partial class SyncView
    {
        /// <summary>
        /// Used when an interval box is empty on save, or when a stored interval is zero or
        /// negative on load.
        /// </summary>
        private const int RDefaultIntervalValue = 5;
        #region Fields

        /// <summary>
        /// Set by Init; it supplies the credentials for server calls and the local values kept in a
        /// downloaded profile.
        /// </summary>
        private GarviDex.TorbeLioManager _profileManager;

        /// <summary>
        /// This is the manager's own Synchronization object, so Save changes the manager's settings
        /// in place.
        /// </summary>
        private GarviDex.Objects.TorbeLioSynchronization _synchProfile;

        /// <summary>
        /// True only during Init, so that setting IsChecked from code does not start the server
        /// query in uiCheckBoxSendProfile_Checked.
        /// </summary>
        private bool _initializing;

        /// <summary>
        ///     Logger class.
        /// </summary>
        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();

        #endregion

        #region Events

        /// <summary>
        ///     The event handler to handle the profile change
        /// </summary>
        public event EventHandler<SyncProfileArgs> ProfileChanged;
        #endregion

        #region Constructors and Destructors

        ///<summary>
        ///
        ///Initializes a new instance of the <see cref="SyncView"/> class.
        ///</summary>
        public SyncView()
        {
            InitializeComponent();
        }

        ///<summary>
        ///
        ///Initializes a new instance of the <see cref="SyncView"/> class.
        ///</summary>
        ///<param name="folderWorker"></param>
        public SyncView(ElleLia.SoapEngine.Interfaces.IFolderWorker folderWorker) : this()
        {
            // Only this constructor wires the sub-controls: GroupWise gets the given folder
            // worker, and Exchange gets the ExchangeManager singleton.
            UIGroupWise.InitDelegates(folderWorker);
            UIExchange.InitDelegates(MsExchangeDriver.ExchangeManager.Instance);
        }
        #endregion

        #region Public Methods

        /// <summary>
        ///     Instance method to save current options
        /// </summary>
        public void Save()
        {
            // Each step writes into state loaded by Init; calling Save before Init leaves
            // _synchProfile null.
            SaveCloudControlValues();
            SaveSalesForceControlValues();
            SaveGwExValues();
        }
        #endregion

        #region Methods

        /// <summary>
        ///     Method to save cloud controls values
        /// </summary>
        private void SaveCloudControlValues()
        {
            // An empty spinner saves the default, so a cleared cloud interval is stored as 5.
            _synchProfile.CloudImSynchInterval = uiCloudSynchInterval.Value.HasValue ? uiCloudSynchInterval.Value.Value : RDefaultIntervalValue;
            _synchProfile.CloudImSynchEnabled = uiSendCloudImHistory.IsChecked.Value;
            _synchProfile.SynchronizationProfile = uiCheckBoxSendProfile.IsChecked.Value;
        }

        /// <summary>
        ///     Method to save sales force controls values
        /// </summary>
        private void SaveSalesForceControlValues()
        {
            _synchProfile.SalesForceImSynchInterval = uiSalesforceSynchInterval.Value.HasValue ? uiSalesforceSynchInterval.Value.Value : RDefaultIntervalValue;
            _synchProfile.SalesForceImSynchEnabled = uiSendSalesforceImHistory.IsChecked.Value;
            _synchProfile.SalesForceCallSynchEnabled = uiSendPhoneEventsToSalesforce.IsChecked.Value;
            _synchProfile.SalesForceSmsSynchEnabled = uiSendSMSEventsToSalesforce.IsChecked.Value;
        }

        /// <summary>
        ///     Method to save current gw values
        /// </summary>
        private void SaveGwExValues()
        {
            UIGroupWise.Save();
            UIExchange.Save();
        }

        /// <summary>
        ///     Method to initialize the view with the given profile
        /// </summary>
        /// <param name="profileManager">
        ///     The profile
        /// </param>
        public void Init(GarviDex.TorbeLioManager profileManager)
        {
            _initializing = true;
            _profileManager = profileManager;

            // Server calls use both the user ID and the password, so either one missing disables
            // the send-profile box; nothing here enables it again.
            if (string.IsNullOrEmpty(profileManager.GWTalkAcc.Password) || string.IsNullOrEmpty(profileManager.GWTalkAcc.UserID))
            {
                uiCheckBoxSendProfile.IsEnabled = false;
            }
            // Must be assigned before the Init calls below, which read and modify it.
            _synchProfile = profileManager.Synchronization;
            InitCloudControlValues();
            InitSalesForceControlValues();
            InitExchangeControlValues(profileManager);
            InitGWiseControlValues(profileManager);
            _initializing = false;
        }

        /// <summary>
        ///     Method to initialize cloud controls values
        /// </summary>
        private void InitCloudControlValues()
        {
            // A stored value of 0 or -3 becomes 5 in the profile itself, not just in the text box.
            if (_synchProfile.CloudImSynchInterval <= 0)
            {
                _synchProfile.CloudImSynchInterval = RDefaultIntervalValue;
            }
            uiCloudSynchInterval.Text = _synchProfile.CloudImSynchInterval.ToString();
            uiSendCloudImHistory.IsChecked = _synchProfile.CloudImSynchEnabled;
            uiCheckBoxSendProfile.IsChecked = _synchProfile.SynchronizationProfile;
        }

        /// <summary>
        ///     Method to initialize sales force controls values
        /// </summary>
        private void InitSalesForceControlValues()
        {
            // Same correction as for the cloud interval: non-positive values are replaced by the
            // default in the profile.
            if (_synchProfile.SalesForceImSynchInterval <= 0)
            {
                _synchProfile.SalesForceImSynchInterval = RDefaultIntervalValue;
            }
            uiSalesforceSynchInterval.Text = _synchProfile.SalesForceImSynchInterval.ToString();
            uiSendSalesforceImHistory.IsChecked = _synchProfile.SalesForceImSynchEnabled;
            uiSendPhoneEventsToSalesforce.IsChecked = _synchProfile.SalesForceCallSynchEnabled;
            uiSendSMSEventsToSalesforce.IsChecked = _synchProfile.SalesForceSmsSynchEnabled;
        }

        /// <summary>
        ///     Method to initialize self control values
        /// </summary>
        private void InitGWiseControlValues(GarviDex.TorbeLioManager profileManager)
        {
            UIGroupWise.InitValues(profileManager.GWAdditional);
        }

        private void InitExchangeControlValues(GarviDex.TorbeLioManager profileManager)
        {
            UIExchange.InitValues(profileManager.ExchangeAdditional);
        }

        /// <summary>
        ///     Method to handle the profile change event
        /// </summary>
        /// <param name="newProfile">
        ///     The new Profile
        /// </param>
        private void ProfileChangedHandler(GarviDex.TorbeLioManager newProfile)
        {
            // Raised only when there are subscribers.
            if (ProfileChanged != null)
            {
                ProfileChanged(this, new SyncProfileArgs(newProfile));
            }
        }

        /// <summary>
        ///     Method to get user name and password from profile
        /// </summary>
        /// <returns>
        ///     The SyncProfile
        /// </returns>
        private GarviDex.Service.SyncProfile GetSyncProfile()
        {
            // Builds a new SyncProfile on each call from the current account; the caller is
            // responsible for disposing it.
            return new GarviDex.Service.SyncProfile(_profileManager.GWTalkAcc.UserID, _profileManager.GWTalkAcc.Password);
        }
        #endregion
        /// <summary>
        /// The ui check box send profile_ checked.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void uiCheckBoxSendProfile_Checked(object sender, RoutedEventArgs e)
        {
            // Skips the CheckBox event when it comes from Init loading stored values.
            if (_initializing)
            {
                return;
            }

            // Only a checked box contacts the server; in that case the handler asks the user
            // before replacing the local profile.
            if (uiCheckBoxSendProfile.IsChecked.Value)
            {
                this.Cursor = Cursors.Wait;
                GarviDex.Service.SyncProfile syncProfile = GetSyncProfile();
                try
                {
                    int usn;
                    DateTime date;
                    // Both the sequence number and the date must come back; if either call fails,
                    // an error is shown and the box stays checked.
                    if (syncProfile.GetUSN(out usn) && syncProfile.Date(out date))
                    {
                        // A sequence number of zero or less is taken as no stored profile, so the
                        // box stays checked and nothing is asked.
                        if (usn > 0)
                        {
                            // The date and a line break are passed as the two format arguments of
                            // the localized question.
                            string question = string.Format(
                                                            Locale.Localization.GetString("timeLabelFormat"),
                                                            date.ToString("dd/MM/yyyy HH:mm"),
                                                            Environment.NewLine);


                            MessageBoxResult result = MessageBox.Show(question, string.Empty, MessageBoxButton.YesNoCancel, MessageBoxImage.Question);
                            if (result == MessageBoxResult.Yes)
                            {
                                GarviDex.TorbeLioManager profile = syncProfile.GetProfile();
                                UploadProfile(profile);
                            }
                            // No keeps the box checked without downloading; Cancel or closing the
                            // message box unchecks it.
                            if (result != MessageBoxResult.Yes && result != MessageBoxResult.No)
                            {
                                uiCheckBoxSendProfile.IsChecked = false;
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show(Locale.Localization.GetString("failedToGetUsnFromServer"), string.Empty, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    }
                }
                finally
                {
                    // Releases the sync connection even when a call above throws.
                    syncProfile?.Dispose();
                }
                this.Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// The upload profile.
        /// </summary>
        /// <param name="newProfile">
        /// The new profile.
        /// </param>
        private void UploadProfile(GarviDex.TorbeLioManager newProfile)
        {
            // Keeps the local proxy, account, free and Amazon modes, and collapsed categories
            // instead of the values from the server.
            newProfile.Proxy = _profileManager.Proxy;
            newProfile.GWTalkAcc = _profileManager.GWTalkAcc;
            
            // The downloaded settings may have a different send-profile flag, so the current
            // checkbox state is written over it.
            newProfile.Synchronization.SynchronizationProfile = uiCheckBoxSendProfile.IsChecked.Value;
            newProfile.FreeMode = _profileManager.FreeMode;
            newProfile.AmazonMode = _profileManager.AmazonMode;
            newProfile.CollapsedCategories = _profileManager.CollapsedCategories;

            // Subscribers receive the merged profile; the success message follows once they have
            // handled it.
            ProfileChangedHandler(newProfile);
            MessageBox.Show(Locale.Localization.GetString("uploadFromServerSucsesfull"), string.Empty, MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }
    }
}
