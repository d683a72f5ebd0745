/*
 * Holds one shared profile, a static TorbeLioManager loaded from an XML file, and exposes its
 * per-protocol account lists as properties. InitProfiler must run first: it creates the singleton,
 * loads the file, fills in a default transfer folder, shows the registration wizard, saves,
 * computes the account-enabled flags and raises ProfileInited. Save writes the file, recomputes
 * those flags and pushes the profile to IObserver subscribers. Token status events from the
 * statistics service decide account validity, which sets a presence status on the main view model
 * and raises KomnicatorAccountChecked. SaveBackup writes the same data to one of five rotating
 * .bak files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GUI.Enums;
using GUI.Infrastructure.Args;
using GUI.Infrastructure.SystemStatistic;
using GUI.WPF.Registration;
using GUI.WPF.ViewModel;
using Locale;
using NLog;
using PelnoTro.SocialMedia.Dropbox;
using ElleLia.Common;
using ElleLia.Enums;
using ElleLia.Providers;
using GarviDex;
using SkyLock;
using GarviDex.DataSource;
using GarviDex.Objects;

namespace GUI.Infrastructure
{
    public class GwtalkProfile : IProfile, IObservable<GwtalkProfile>
    {
        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Static path set by InitProfiler through GetProfilePath and cleared by Dispose; the
        /// parameterless SaveProfiler throws while it is null.
        /// </summary>
        private static string _profileFileName;

        public event EventHandler<KomnicatorCheckerArgs> KomnicatorAccountChecked;

        /// <summary>
        /// Starts with an empty delegate, so it can be raised without a null check.
        /// </summary>
        public static event EventHandler ProfileInited = delegate { };

        /// <summary>
        /// Shared by every property in the class. InitProfiler replaces it before loading, and the
        /// Profile setter can swap it for all callers.
        /// </summary>
        protected static TorbeLioManager Profiler = new TorbeLioManager();
        
        protected static GwtalkProfile _instance;

        /// <summary>
        /// konstruktor
        /// </summary>
        protected GwtalkProfile()
        {

            // The protected constructor is reached only through InitProfiler or a subclass;
            // Dispose removes this handler again.
            Statistican.Instance.TokenStatusChanged +=
                OnTokenStatusChanged;
        }

        public static GwtalkProfile Instance
        {
            get
            {
                // Nothing is created lazily, so any access before InitProfiler or after Dispose
                // fails with InvalidOperationException.
                if (_instance == null)
                {
                    throw new InvalidOperationException(StringKey.ExceptionCanNotAccessProfileObject);
                }
                return _instance;
            }
        }

        /// <summary>
        /// Inits the profiler.
        /// </summary>
        public static void InitProfiler()
        {
            // Later calls return at once, so loading, the wizard and ProfileInited run only once
            // until Dispose clears _instance.
            if(_instance!= null)
                return;

            _instance = new GwtalkProfile();
            // Replaces the manager from the static initializer, so the load below fills a fresh
            // object.
            Profiler = new TorbeLioManager();

            var datasource = new DataSourceXML();
            // GetProfilePath reports through its return value whether a path was obtained; on
            // false the exception stops initialization before anything is read.
            if (!ApplicationFolders.GetProfilePath(out _profileFileName))
            {
                throw new InvalidOperationException(Localization.GetString(
                        StringKey.ExceptionCanNotAccessProfileFile));
            }

            RLogger.Log(LogLevel.Info,"Profile file path - {0}", _profileFileName);

            // OpenOrCreate lets a first run start from a new empty file instead of failing.
            using (var fs = new FileStream(_profileFileName, FileMode.OpenOrCreate))
            {
                datasource.ElementName = "GWTalk";

                datasource.XMLStream = fs;
                datasource.LoadObject(Profiler);
                // Applies the loaded language to localization before the wizard below can show any
                // text.
                Localization.CurrentCulturalInfo = Profiler.Language;
                fs.Close();
            }
            // if registered user has no FileTransferPath try to set up the Downloads path.
            if (string.IsNullOrEmpty(Profiler.App.FileTransferPath))
            {
                string downLoadPath;
                // Runs only when the path is null or empty. The Windows Downloads folder is used
                // if it can be resolved; otherwise the application's profiler folder is used.
                Profiler.App.FileTransferPath = ApplicationFolders.GetWindowsDownloadPath(out downLoadPath)
                    ? downLoadPath
                    : ApplicationFolders.GWTalkProfilerFolder;
            }
            Profiler.DialLogic.SaveToRegistery();

            // The wizard works on the loaded manager, and the save that follows persists whatever
            // it changed.
            RegistrationStaticMethods.ShowWizard(Profiler, RegistrationStart.FirstTime);

            //save profile
            SaveProfiler();

            // Flags are computed after the save, and ProfileInited is raised last, so handlers see
            // a loaded, saved profile with current flags.
            SetAccountState();

            ProfileInited(_instance, new EventArgs());
        }

        /// <summary>
        /// Uses the path kept by InitProfiler, so it throws before initialization or after Dispose.
        /// </summary>
        private static void SaveProfiler()
        {
            if (_profileFileName == null)
            {
                throw new InvalidOperationException(StringKey.ExceptionCanNotAccessProfileFile);
            }
            SaveProfiler(_profileFileName);
        }

        public static void SaveProfiler(string path)
        {
            // A null or empty path is ignored silently, with no exception.
            if (string.IsNullOrEmpty(path))
            {
                return;
            }
            Profiler.SaveProfiler(path);
        }

        /// <summary>
        /// Each flag is true when at least one account in the matching list has Enabled set; an
        /// empty list gives false.
        /// </summary>
        protected static void SetAccountState()
        {
            if(_instance == null)
                return;
            // Off the UI thread, the method re-queues itself through WindowsInvoker and returns;
            // the re-entered call passes this check and does the work.
            if (WindowsInvoker.InvokeRequired())
            {
                WindowsInvoker.Invoke(SetAccountState);
                return;
            }

            _accountsState.AIMIsEnabled =
                _instance.AIMAccounts.Any(
                    contact => contact.Enabled);

            _accountsState.FacebookIsEnabled = _instance.GetFacebookAccounts().Any(a => a.Enabled);
                                               

            // GetGoogleTalk returns a single account that may be null; null counts as disabled.
            _accountsState.GPlusIsEnabled = _instance.GetGoogleTalk() != null &&
                                            _instance.GetGoogleTalk().Enabled;

            _accountsState.GroupWiseIsEnabled =
                _instance.GroupWise.Any(account => account.Enabled);

            _accountsState.MsExchangeIsEnabled = _instance.MsExchange.Any(account => account.Enabled);

            _accountsState.NovellIsEnabled =
                _instance.NovellAccounts.Any(account => account.Enabled);

            _accountsState.SalesforceIsEnabled =
                _instance.Salesforce.Any(
                    account => account.Enabled);

            _accountsState.SipIsEnabled =
                _instance.Sip.Any(
                    account => account.Enabled);

            _accountsState.TwitterTimeLineIsEnabled =
                _instance.Twitter.Any(
                    account => account.Enabled);

            _accountsState.XMPPIsEnabled =
                _instance.XMPP.Any(account => account.Enabled);

            // This flag comes from whether registration was skipped, not from any account's
            // Enabled value.
            _accountsState.KomnicatorIsEnabled = !Instance.Profile.RegistrationSkipped;

            _accountsState.LyncIsEnabled = _instance.Lync.Any(account => account.Enabled);
            _accountsState.SkypeIsEnabled = _instance.Skype.Any(account => account.Enabled);
            _accountsState.ICQIsEnabled = _instance.ICQ.Any(account => account.Enabled);
            _accountsState.DropboxIsEnabled = _instance.Dropbox.Any(account => account.Enabled);
            // Compares the Dropbox manager's current setting with the profile before overwriting
            // it. Example: manager false and profile true gives state true, so observers get a
            // change message.
            var state = DropboxManager.Instance.IsUseDropbox != _instance.Profile.App.UseDropbox;
            DropboxManager.Instance.IsUseDropbox = _instance.Profile.App.UseDropbox;
            if(state)
                SendChangeMessage(Instance);

            // One change notification is sent after all flags are set.
            _accountsState.SendStateChanged();
        }

        #region Properties

        public string ProfileFileName
        {
            get { return _profileFileName; }
        }

        public List<TorbeLioSip> Sip
        {
            get { return Profiler.Sip; }
        }

        public List<TorbeLioLync> Lync
        {
            get { return Profiler.LyncAccounts; }
        }

        public List<TorbeLioICQ> ICQ
        {
            // Goes through the Profile property, which returns the same static manager as
            // Profiler.
            get { return Profile.ICQAccounts; }
        }

        public List<TorbeLioSkype> Skype
        {
            get { return Profiler.SkypeAccounts; }
        }

        private List<TorbeLioSip> _lastChangedSipAccounts;
        public List<TorbeLioSip> LastChangedSipAccounts 
        {
            get { return _lastChangedSipAccounts; }
            set { _lastChangedSipAccounts = value; }
        }

        public TorbeLioIM IM
        {
            get { return Profiler.IM; }
        }

        public List<TorbeLioIM> ImList
        {
            get { return Profiler.ImList; }
        }

        public TorbeLioProxy Proxy
        {
            get { return Profiler.Proxy; }
        }

        #endregion //Profile

        #region Im

        /// <summary>
        /// Can return null; SetAccountState checks for that.
        /// </summary>
        public TorbeLioIM GetGoogleTalk()
        {
            return Profiler.GetGoogleTalk();
        }

        public List<TorbeLioFB> GetFacebookAccounts()
        {
            return Profiler.FBAccounts;
        }

        public TorbeLioIM GetVKontakte()
        {
            return Profiler.GetVKontakte();
        }

        public List<TorbeLioIM> NovellAccounts
        {
            get { return Profiler.NovellAccounts; }
        }

        public List<TorbeLioAIM> AIMAccounts
        {
            get { return Profiler.AIMAccounts; }
        }

        public bool IsAccountExist(IAccount account, EnumLibPurpleProtocol protocolType)
        {
            // Both overloads pass straight to the manager; the argument's account type picks the
            // overload.
            return Profiler.IsAccountExist(account, protocolType);
        }

        public bool IsAccountExist(VellaNix.IAccount account)
        {
            return Profiler.IsAccountExist(account);
        }
        #endregion //Im

        #region Application

        /// <summary>
        /// Gets or sets the profile.
        /// </summary>
        /// <value> The profile. </value>
        public TorbeLioManager Profile
        {
            get { return Profiler; }
            // Replacing the manager changes what every account property returns, but the flags
            // stay stale until SetAccountState runs, for example through Save.
            set { Profiler = value; }
        }

        /// <summary>
        /// Returns the Garrivan account
        /// </summary>
        public TorbeLioGwTalk KomnicatorAccount
        {
            get { return Profiler.GWTalkAcc; }
        }

        /// <summary>
        /// Return groupwiseaccounts
        /// </summary>
        public List<TorbeLioGW> GroupWise
        {
            get { return Profiler.GwList; }
        }

        /// <summary>
        /// Return MsExchange accounts
        /// </summary>
        public List<TorbeLioMsExchange> MsExchange
        {
            get { return Profiler.MsExchangeList; }
        }

        /// <summary>
        /// Return LinkdIn accounts
        /// </summary>
        public List<TorbeLioLinkedIn> LinkedIn
        {
            get { return Profile.LinkedInTokens; }
        }

        /// <summary>
        /// Return Salesforce accounts
        /// </summary>
        public List<TorbeLioSalesForce> Salesforce
        {
            get { return Profiler.SalesForceList; }
        } 

        /// <summary>
        /// Return twitter accounts
        /// </summary>
        public List<TorbeLioTwitter> Twitter
        {
            get { return Profiler.TwitterTokens; }
        }

        public List<TorbeLioDropbox> Dropbox
        {
            get { return Profiler.DropboxTokens; }
        }

        public List<TorbeLioFacebookSocialMedia> FacebookTimeline
        {
            get { return Profiler.FacebookTokens; }
        }

        public List<TorbeLioGoogleSocialMedia> GooglePlusTimeline
        {
            get { return Profiler.GoogleTokens; }
        }
        #endregion

        #region XMPP

        public List<TorbeLioIM> XMPP
        {
            get { return Profiler.GetXMPP(); }
        }

        #endregion //XMPP

        public List<TorbeLioFB> Facebook
        {
            get { return Profiler.FBAccounts; }
        }

        #region Save

        public void Save()
        {
            // Order: write the file, recompute the flags, then notify observers. Instance throws
            // after Dispose.
            SaveProfiler();
            SetAccountState();
            SendChangeMessage(Instance);
        }


        #endregion //Save

        /// <summary>
        /// Static, so one state object is shared by all instances; the AccountsState property
        /// exposes it through IAccountsState.
        /// </summary>
        protected static AccountsState _accountsState = new AccountsState();

        public virtual IAccountsState AccountsState
        {
            get { return _accountsState; }
        }

        internal static void UpdateAccountState()
        {
            // Updates only the Komnicator flag and raises the change, without walking the account
            // lists.
            _accountsState.KomnicatorIsEnabled = !Instance.Profile.RegistrationSkipped;
            _accountsState.SendStateChanged();
            
        }

        #region Garrivan specific Account states

        /// <summary>
        /// Checks the valid garrivan account.
        /// </summary>
        public void CheckValidKomnicatorAccount()
        {
            // Sends the stored user ID and password to the statistics service.
            // IsKomnicatorAccountValid changes only when OnTokenStatusChanged handles a
            // TokenStatusChanged event.
            Statistican.Instance.RegistrationToStatisticService(
                new Credentials(
                    KomnicatorAccount.UserID,
                    KomnicatorAccount.Password));
        }

        private void OnTokenStatusChanged(object sender, TokenStatus e)
        {
            switch (e)
            {
                // Ok and Alive both count as a successful sign-in; every other token status counts
                // as Error.
                case TokenStatus.Ok:
                case TokenStatus.Alive:
                    CheckGarrivanAccountCallBack(EnuSignInResult.OK);
                    break;
                default:
                    CheckGarrivanAccountCallBack(EnuSignInResult.Error);
                    break;
            }
        }

        /// <summary>
        /// Checks the garrivan account call back.
        /// </summary>
        /// <param name="status">The result.</param>
        private void CheckGarrivanAccountCallBack(EnuSignInResult status)
        {
            // The setter may change presence before the event below is raised.
            IsKomnicatorAccountValid = status == EnuSignInResult.OK;

            if (KomnicatorAccountChecked != null)
            {
                // Handlers get the new status and the previous one; on the first call the previous
                // one is the enum's default value.
                KomnicatorAccountChecked(this, new KomnicatorCheckerArgs(status, _oldState));
            }

            // Stored after raising, so the next event reports this status as the previous one.
            _oldState = status;
        }

        private EnuSignInResult _oldState;

        private bool _isKomnicatorAccountValid = false;

        public bool IsKomnicatorAccountValid
        {
            get
            {
                return _isKomnicatorAccountValid;
            }
            private set
            {
                // A valid account maps to ONLINE and an invalid one to DND.
                var newStatus = value ? EnuBuddyStatus.ONLINE : EnuBuddyStatus.DND;

                // Presence is also reset when validity is unchanged but the displayed status
                // differs. Example: still valid, but presence shows DND, so it is set back to
                // ONLINE.
                if (_isKomnicatorAccountValid != value ||
                    MainViewModel.Instance.KomnicatorPresence.Status != newStatus)
                {
                    var newGarrivanStatus = newStatus;
                    SetGarrivanStatus(newGarrivanStatus);
                }

                _isKomnicatorAccountValid = value;
            }
        }

        private void SetGarrivanStatus(EnuBuddyStatus garrivanStatus)
        {
            MainViewModel.Instance.KomnicatorPresence.SetStatus(garrivanStatus);

            // Records each presence change in the main view model's visual log.
            MainViewModel.Instance.VisualLogger.Log(
                String.Format("{0} -> {1}", "Garrivan presence", garrivanStatus.ToString()));
        }

        public bool CanEnableAccounts
        {
            get
            {
                // A valid license is enough; without one, enabling accounts needs a validated
                // account.
                if(LicenseManager.IsValidLicense)
                    return true;
                return IsKomnicatorAccountValid;
            }
       }

        #endregion Garrivan specific Account states

        public TorbeLioMessagingFonts GetFontSettings()
        {
            return Profiler.MessagingWindowFonts;
        }

        public void Dispose()
        {
            // Unhooks the token handler and clears the singleton and file path, so Instance throws
            // afterwards and InitProfiler can build a new instance. The static manager and
            // observer list are kept.
            Statistican.Instance.TokenStatusChanged -= OnTokenStatusChanged;

            _instance = null;
            _profileFileName = null;
        }

        #region IObservable<GwtalkProfile> Members

        /// <summary>
        /// Returned by Subscribe; Dispose removes its observer from the shared list, and repeat
        /// calls do nothing once it is gone.
        /// </summary>
        internal class Unsubscriber : IDisposable
        {
            List<IObserver<GwtalkProfile>> _observers;
            IObserver<GwtalkProfile> _observer;

            public Unsubscriber(List<IObserver<GwtalkProfile>> observers, IObserver<GwtalkProfile> observer)
            {
                this._observer = observer;
                this._observers = observers;
            }

            public void Dispose()
            {
                if (_observer != null && _observers.Contains(_observer))
                    _observers.Remove(_observer);
            }
        }

        /// <summary>
        /// Static, so subscriptions are shared across instances and outlive Dispose.
        /// </summary>
        private static List<IObserver<GwtalkProfile>> _observers = new List<IObserver<GwtalkProfile>>(); 


        public IDisposable Subscribe(IObserver<GwtalkProfile> observer)
        {
            // A second Subscribe with the same observer adds nothing but still returns an
            // Unsubscriber; disposing either one removes the single entry.
            if (!_observers.Contains(observer))
                _observers.Add(observer);
            return new Unsubscriber(_observers, observer);
        }

        public static void SendChangeMessage(GwtalkProfile profile)
        {
            // Count is read on every pass. Null entries are skipped, and a null profile sends
            // GwtalkProfileNullException through OnError instead of OnNext.
            for (var i = 0; i < _observers.Count; i++)
            {
                if (_observers[i]!=null)
                    if (profile == null)
                    {
                        _observers[i].OnError(new GwtalkProfileNullException());
                    }
                    else
                    {
                        _observers[i].OnNext(profile);
                    }

            }
        }

        public void EndTransmission()
        {
            // Iterates a copy, so removing entries does not break the enumeration.
            foreach (var observer in _observers.ToArray())
            {
                if (_observers.Contains(observer))
                    _observers.Remove(observer);
            }
        }

        #endregion IObservable<GwtalkProfile> Members

        internal void SaveBackup()
        {
            var fileDir = ApplicationFolders.GWTalkProfilerFolder;
            var fileBaseName = ApplicationFolders.RProfileName;
            const string fileExtension = ".bak";

            var fileName = string.Empty;

            const int maxFilesCount = 5;
            var number = 0;
            // Takes the first missing slot among _1 to _5. Example: _1 and _2 exist, so _3 is
            // chosen; if all five exist, slot 5 falls back to _1 and overwrites it. An exception
            // is logged and the loop tries the next number.
            while (number < maxFilesCount) 
            {
                number++;
                try
                {
                    fileName = Path.Combine(fileDir, string.Format("{0}_{1}{2}", fileBaseName, number, fileExtension));
                    if (File.Exists(fileName))
                    {
                        if (number == maxFilesCount)
                        {
                            fileName = Path.Combine(fileDir, string.Format("{0}_{1}{2}", fileBaseName, 1, fileExtension));
                            break;                            
                        }
                        continue;
                    }
                    break;
                }
                catch(Exception ex)
                {
                    RLogger.Log(LogLevel.Error, ex);
                }
            }
            // The name stays empty only if no path was ever built.
            if (string.IsNullOrEmpty(fileName)) return;
            try
            {
                //save profile
                if (Profile.Synchronization.SynchronizationProfile)
                {
                    Profile.Synchronization.SynchronizationProfile = false;
                    SaveProfiler(fileName);
                    Profile.Synchronization.SynchronizationProfile = true;
                }
                else
                { 
                    SaveProfiler(fileName);
                }
               
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
            }
        }

    }

}
