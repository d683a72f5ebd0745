/*
 * Builds the set of accounts whose connections should be tested, and runs one check object per
 * account in a background task. The constructor takes the CounterPath, LibPurple and Skype
 * providers from ProviderFactory and then calls InitAccounts. InitAccounts fills _accounts from
 * the profile settings and from the accounts each provider reports. StartCheck walks _accounts on
 * a Task, makes a check object for each account type that is enabled, starts it and relays its
 * completion event through AccountCheckStateChanged. _listCheckingThreads serves as both the
 * running-check list and the lock that guards _stopRequested, which it shares with StopAllThreads.
 * IsAllAccountsCheckCompleted also reads that list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using CommunicationProviders.Providers.CounterPath;
using GUI.Accounts.Commanders;
using GUI.WPF.CommunicationCheck.CheckThreads;
using NLog;
using ElleLia.Enums;
using ElleLia.SocialMedia;
using GarviDex;
using GarviDex.Common;
using GarviDex.Objects;
using GarviDex.UI;
using SkyLock;
using CommunicationProviders;

namespace GUI.WPF.CommunicationCheck.Model
{
    public partial class CommunicationCheckModel : IDisposable
    {
        #region fields

        /// <summary>
        /// Shared by all instances; it records exceptions that are caught and swallowed during SIP
        /// setup, the completion test and stopping.
        /// </summary>
        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Profile settings: the source of account lists, Enabled flags and proxy settings that
        /// every Init method and CreateCheckingThread reads.
        /// </summary>
        private readonly TorbeLioManager _profiler;
        private readonly GWConnect2.IGWEngine _gwEngine;
        private readonly SalesForceAPI.ISalesForceController _sfConnection;
        private readonly CounterPathProvider _counterPath;
        private readonly CommunicationProviders.Providers.LibPurple.PurpleProvider _libpurple;

        /// <summary>
        /// Holds every check started by StartCheck and doubles as the lock object for itself and
        /// _stopRequested. StopAllThreads clears it.
        /// </summary>
        private readonly List<ICheckThread> _listCheckingThreads = new List<ICheckThread>();
        /// <summary>
        /// Filled only by the constructor's InitAccounts call, in the order of the Init calls, then
        /// read by the StartCheck task.
        /// </summary>
        private readonly List<AccountCommunicationCheck> _accounts = new List<AccountCommunicationCheck>();

        private readonly CommunicationProviders.Providers.Skype.SkypeProvider _skype;

        #endregion

        public event AccountStateChanged AccountCheckStateChanged;

        /// <summary>
        /// Forwards each check's completion with the check object as sender. The null test skips
        /// raising when nobody has subscribed, which would otherwise throw.
        /// </summary>
        private void AccountCheckCompleted(object sender, CommunicationCheckArgs e)
        {
            if (AccountCheckStateChanged != null)
            {
                AccountCheckStateChanged(sender, e);
            }
        }

        /// <summary>
        /// The providers and fields must be assigned before InitAccounts runs, because the Init
        /// methods read _counterPath, _libpurple, _profiler and _sfConnection.
        /// </summary>
        public CommunicationCheckModel(TorbeLioManager profiler, SalesForceAPI.ISalesForceController sfConnection, GWConnect2.IGWEngine gwEngine)
        {
            _counterPath = CommunicationProviders.ProviderFactory.CounterPath;
            _libpurple = CommunicationProviders.ProviderFactory.LibPurpleProvider;
            _skype = CommunicationProviders.ProviderFactory.Skype;

            _profiler = profiler;
            _gwEngine = gwEngine;
            _sfConnection = sfConnection;
            InitAccounts();
        }

        /// <summary>
        /// Returns the internal list itself rather than a copy.
        /// </summary>
        public IEnumerable<AccountCommunicationCheck> GetAccounts
        {
            get { return _accounts; }
        }

        /// <summary>
        /// The call order here sets the order of _accounts, and so the order in which StartCheck
        /// launches the checks.
        /// </summary>
        private void InitAccounts()
        {
            InitSipAccounts();
            InitIMAccounts();
            InitAIMAccounts();
            InitICQAccounts();
            InitNovellAccounts();

            InitGroupWiseAccount();
            InitMsExchangeAccount();
            InitSalesForceAccount();
            InitGWTalkAccount();
            InitLyncAccoun();

            InitTwitterAccount();
        }

        /// <summary>
        /// Adds one LinkedIn account per enabled token, using the token's UserID as the credential
        /// Id and UserName as the display name.
        /// </summary>
        private void InitLinkedInAccounts()
        {
            if (_profiler.LinkedInTokens.Any(t => t.Enabled))
            {
                foreach (TorbeLioLinkedIn item in _profiler.LinkedInTokens.Where(t => t.Enabled))
                {
                    AccessToken cred = new AccessToken
                                           {
                                               Id = item.UserID,
                                               Token = item.Token,
                                               TokenSecret = item.TokenSecret
                                           };

                    AccountCommunicationCheck account = new AccountCommunicationCheck(AccountType.LinkedIn, cred, item.UserName);
                    _accounts.Add(account);
                }
            }
        }

        /// <summary>
        /// Only the first enabled Twitter token becomes an account, and any further enabled tokens
        /// are ignored. The token's UserID is passed where other Init methods pass a display name.
        /// </summary>
        private void InitTwitterAccount()
        {
            if (_profiler.TwitterTokens.Any(t => t.Enabled))
            {
                TorbeLioTwitter item = _profiler.TwitterTokens.First(t => t.Enabled);
                AccessToken cred = new AccessToken
                {
                    Token = item.Token,
                    TokenSecret = item.TokenSecret
                };

                AccountCommunicationCheck account = new AccountCommunicationCheck(AccountType.Twitter, cred, item.UserID);
                _accounts.Add(account);
            }
        }

        /// <summary>
        /// Only the first GroupWise entry is examined. If it is disabled, no GroupWise account is
        /// added, even when later entries are enabled.
        /// </summary>
        private void InitGroupWiseAccount()
        {
            TorbeLioGW gwAccount = _profiler.GwList.FirstOrDefault();

            if (gwAccount != null && gwAccount.Enabled)
            {
                AccountCommunicationCheck account = new AccountCommunicationCheck(AccountType.GroupWise, gwAccount.UserID, gwAccount.UserID,
                                                                                  gwAccount.Password, gwAccount.Port, gwAccount.Host,
                                                                                  gwAccount.UseSSL, gwAccount.Version);

                _accounts.Add(account);
            }
        }

        /// <summary>
        /// Same first-entry-only rule as GroupWise: a disabled first entry means no Exchange
        /// account.
        /// </summary>
        private void InitMsExchangeAccount()
        {
            TorbeLioMsExchange msEAccount = _profiler.MsExchangeList.FirstOrDefault();

            if (msEAccount != null && msEAccount.Enabled)
            {
                AccountCommunicationCheck account = new AccountCommunicationCheck(AccountType.MsExchange, msEAccount.UserID, msEAccount.UserID,
                                                                                  msEAccount.URL, msEAccount.Password);

                _accounts.Add(account);
            }
        }

        /// <summary>
        /// First-entry-only as well. The shared SalesForce controller is handed to the account so
        /// its check can use it.
        /// </summary>
        private void InitSalesForceAccount()
        {
            TorbeLioSalesForce sfAccount = _profiler.SalesForceList.FirstOrDefault();

            if (sfAccount != null && sfAccount.Enabled)
            {
                AccountCommunicationCheck account = new AccountCommunicationCheck(AccountType.SalesForce, sfAccount.UserID,
                                                                                  sfAccount.UserID, sfAccount.Password,
                                                                                  sfAccount.SecurityToken, _sfConnection);

                _accounts.Add(account);
            }
        }
        /// <summary>
        /// Keeps only the provider's Skype accounts whose AuthName matches, exactly and
        /// case-sensitively, an enabled Skype entry in the profile.
        /// </summary>
        private void InitSkypeAccount()
        {
            if (_skype == null)
            {
                return;
            }

            List<CommunicationProviders.Providers.Skype.SkypeAccount> skypeAccounts = _skype.GetListAccounts;

            foreach (CommunicationProviders.Providers.Skype.SkypeAccount skypeAccount in skypeAccounts)
            {
                if (IsSkypeAccountEnableSettings(skypeAccount.AuthName))
                {
                    AccountCommunicationCheck account = new AccountCommunicationCheck(AccountType.Skype, skypeAccount.AuthName, skypeAccount.AuthName, _skype);
                    _accounts.Add(account);
                }
            }
        }

        [FeatureId("SipObject")]
        private void InitSipAccounts()
        {
            // Without the SIP licence feature, no SIP accounts are added at all.
            if (!LicenseManager.IsAllowed(AllowedFeature.RSipObject))
            {
                return;
            }

            try
            {
                // Enabled entries are materialised, then duplicates as judged by SipHostComparer
                // are dropped. The result is lazy and is enumerated twice, by Any and by foreach.
                IEnumerable<TorbeLioSip> uniqueAccounts =
                    _profiler.Sip.Where(p => p.Enabled).ToList().Distinct(new SipHostComparer());

                // SIP accounts are only added when the CounterPath provider and its client object
                // exist.
                if (_counterPath != null && _counterPath.ClientClass != null && uniqueAccounts.Any())
                {
                    foreach (TorbeLioSip sipAccount in uniqueAccounts)
                    {
                        // Port is passed as 0 for SIP checks.
                        AccountCommunicationCheck account = new AccountCommunicationCheck(AccountType.Sip, sipAccount.Name, sipAccount.UserID, 0,
                                                                                          sipAccount.Host);
                        _accounts.Add(account);
                    }
                }
            }
            catch (Exception e)
            {
                RLogger.Log(LogLevel.Error, e);
            }
        }

        private bool IsXmppAccountEnabledInSettings(string accountName, string accountDomain, int port, out string displayName)
        {
            displayName = string.Empty;
            // The list is copied so that appending the single IM entry does not change the
            // profile's own list.
            List<TorbeLioIM> imList = new List<TorbeLioIM>(_profiler.ImList);
            // The standalone IM entry is only considered when it is present and not empty.
            if (_profiler.IM != null && !_profiler.IM.IsEmpty())
            {
                imList.Add(_profiler.IM);
            }

            foreach (TorbeLioIM imAccount in imList)
            {
                if (FunctionsForAccount.IsEqualByHostAndUserIdAndPort(accountName, accountDomain, port, imAccount.UserID,
                                                                      imAccount.Host, imAccount.Port))
                {
                    AccountType accType = FunctionsForAccount.ResolveAccountTypeByDomainXmpp(accountDomain);

                    switch (accType)
                    {
                        case AccountType.Vkontakte:
                        case AccountType.Facebook:
                        case AccountType.GoogleTalk:
                            {
                                displayName = imAccount.UserID;
                                break;
                            }

                        default:
                            displayName = String.Format("{0}@{1}", imAccount.UserID, imAccount.Host);
                            break;
                    }


                    return imAccount.Enabled;
                }
            }

            return false;
        }

        private bool IsSkypeAccountEnableSettings(string userId)
        {
            // Exact, case-sensitive match on UserID. Lync, by contrast, ignores case.
            TorbeLioSkype skypeAccount = _profiler.SkypeAccounts.FirstOrDefault(s => s.UserID.Equals(userId));

            return skypeAccount != null && skypeAccount.Enabled;
        }

        /// <summary>
        /// Same matching as the XMPP lookup, but Novell display names are always "user@host".
        /// </summary>
        private bool IsNovellAccountEnabledInSettings(string accountName, string accountDomain, int port, out string displayName)
        {
            displayName = String.Empty;

            foreach (TorbeLioIM novellAccount in _profiler.NovellAccounts)
            {
                if (FunctionsForAccount.IsEqualByHostAndUserIdAndPort(accountName, accountDomain, port,
                                                          novellAccount.UserID, novellAccount.Host, novellAccount.Port))
                {
                    displayName = String.Format("{0}@{1}", novellAccount.UserID, novellAccount.Host);

                    return novellAccount.Enabled;
                }
            }

            return false;
        }

        private bool IsICQAccountEnabledInSettings(string accountName)
        {
            TorbeLioICQ icqAccount = _profiler.ICQAccounts.FirstOrDefault(s => s.UserID.Equals(accountName));

            return icqAccount != null && icqAccount.Enabled;
        }

        private bool IsAIMAccountEnabledInSettings(string accountName)
        {
            TorbeLioAIM aimAccount = _profiler.AIMAccounts.FirstOrDefault(s => s.UserID.Equals(accountName));

            return aimAccount != null && aimAccount.Enabled;
        }

        private bool IsLyncAccountEnabledInSettings(string userId)
        {
            // UserID is compared ignoring case under the current culture.
            TorbeLioLync lyncAccount = _profiler.LyncAccounts.FirstOrDefault(a => string.Equals(a.UserID, userId, StringComparison.CurrentCultureIgnoreCase));

            return lyncAccount != null && lyncAccount.Enabled;
        }

        private void InitIMAccounts()
        {
            if (_libpurple == null)
            {
                return;
            }

            // Each XMPP account's AccountType comes from its domain, so one loop can yield Xmpp,
            // Facebook, GoogleTalk or Vkontakte accounts.
            List<CommunicationProviders.Providers.LibPurple.LibPurpleAccount> accounts = _libpurple.AccountsByProtocol(EnumLibPurpleProtocol.XMPP);

            foreach (CommunicationProviders.Providers.LibPurple.LibPurpleAccount account in accounts)
            {
                string displayName;
                // Only accounts that also appear, enabled, in the profile settings are checked.
                // displayName is only meaningful when this returns true.
                if (IsXmppAccountEnabledInSettings(account.AuthName, account.Domain, account.Port, out displayName))
                {
                    AccountCommunicationCheck aacc = new AccountCommunicationCheck(FunctionsForAccount.ResolveAccountTypeByDomainXmpp(account.Domain), displayName, account.AuthName, account.Port, account.Domain);
                    _accounts.Add(aacc);
                }
            }
        }

        private void InitICQAccounts()
        {
            if (_libpurple == null)
            {
                return;
            }

            List<CommunicationProviders.Providers.LibPurple.LibPurpleAccount> accounts = _libpurple.AccountsByProtocol(EnumLibPurpleProtocol.ICQ);

            foreach (CommunicationProviders.Providers.LibPurple.LibPurpleAccount account in accounts)
            {
                if (IsICQAccountEnabledInSettings(account.AuthName))
                {
                    // ICQ accounts carry only the auth name. The user, port and domain are left
                    // empty or 0.
                    AccountCommunicationCheck aacc = new AccountCommunicationCheck(AccountType.ICQ, account.AuthName, string.Empty, 0, string.Empty);
                    _accounts.Add(aacc);
                }
            }
        }

        private void InitNovellAccounts()
        {
            if (_libpurple == null)
            {
                return;
            }

            List<CommunicationProviders.Providers.LibPurple.LibPurpleAccount> accounts = _libpurple.AccountsByProtocol(EnumLibPurpleProtocol.Novell);

            foreach (CommunicationProviders.Providers.LibPurple.LibPurpleAccount account in accounts)
            {
                string displayName;

                if (IsNovellAccountEnabledInSettings(account.AuthName, account.Domain, account.Port, out displayName))
                {
                    AccountCommunicationCheck aacc = new AccountCommunicationCheck(AccountType.Novell, displayName, account.AuthName, account.Port, account.Domain);
                    _accounts.Add(aacc);
                }
            }
        }

        private void InitAIMAccounts()
        {
            if (_libpurple == null)
            {
                return;
            }

            List<CommunicationProviders.Providers.LibPurple.LibPurpleAccount> accounts = _libpurple.AccountsByProtocol(EnumLibPurpleProtocol.AIM);

            foreach (CommunicationProviders.Providers.LibPurple.LibPurpleAccount account in accounts)
            {
                if (IsAIMAccountEnabledInSettings(account.AuthName))
                {
                    // AIM accounts are built the same minimal way as ICQ.
                    AccountCommunicationCheck aacc = new AccountCommunicationCheck(AccountType.AIM, account.AuthName, string.Empty, 0, string.Empty);
                    _accounts.Add(aacc);
                }
            }
        }

        /// <summary>
        /// No Enabled test is made here. CreateCheckingThread's settings check decides later
        /// whether this account is actually checked.
        /// </summary>
        private void InitGWTalkAccount()
        {
            string password = _profiler.GWTalkAcc.Password;
            string userId = _profiler.GWTalkAcc.UserID;

            AccountCommunicationCheck account = new AccountCommunicationCheck(AccountType.GwTalk, userId, userId, password);
            _accounts.Add(account);
        }

        private void InitLyncAccoun()
        {
            var lyncProvider = CommunicationProviders.ProviderFactory.LyncProvider;
            // Each Lync account the provider reports is kept only if an enabled profile entry
            // matches its AuthName, ignoring case.
            var lyncAccounts = lyncProvider.GetListAccounts();

            foreach (var lyncAccount in lyncAccounts)
            {
                if (IsLyncAccountEnabledInSettings(lyncAccount.AuthName))
                {
                    var account = new AccountCommunicationCheck(AccountType.Lync, 
                        lyncAccount.AuthName, 
                        lyncAccount.AuthName,
                        0,
                        string.Empty);

                    _accounts.Add(account);
                }
            }
        }

        /// <summary>
        /// Returns false while the start task is still running. After that, it returns true only if
        /// every registered check is null or no longer running.
        /// </summary>
        public bool IsAllAccountsCheckCompleted()
        {
            bool result = true;

            try
            {
                if (_startCheckTask != null && !_startCheckTask.IsCompleted)
                {
                    return false;
                }

                // Takes a snapshot so the All test iterates a copy. If anything here throws, the
                // error is logged and the initial true is returned.
                var listCheckingThreads = _listCheckingThreads.ToList();

                // After StopAllThreads clears the list, this is true as soon as the start task has
                // finished.
                result = listCheckingThreads.All(thread => thread == null || !thread.ThreadRunning);
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
            }

            return result;
        }

        /// <summary>
        /// Returns null when the account's type is disabled in settings, and StartCheck skips those
        /// accounts.
        /// </summary>
        private ICheckThread CreateCheckingThread(AccountCommunicationCheck account)
        {
            ICheckThread thread;

            if (!Check.AccountEnabledInSettings(_profiler, account.Type))
            {
                return null;
            }

            // A proxy is built from the profile and passed only to the GroupWise, Exchange,
            // SalesForce and GwTalk checks.
            WebProxy webProxy = ApplicationProxy.CreateProxy(_profiler.Proxy);

            switch (account.Type)
            {
                case AccountType.Sip:
                    thread = new SipCheckThread(account);
                    break;

                case AccountType.GroupWise:
                    thread = new GroupWiseCheckThread(account, webProxy);
                    break;

                case AccountType.MsExchange:
                    thread = new MsExchangeCheckThread(account, webProxy);
                    break;

                case AccountType.SalesForce:
                    thread = new SalesForceCheckThread(account, webProxy);
                    break;

                case AccountType.GwTalk:
                    thread = new GwTalkCheckThread(account, webProxy);
                    break;

                // All LibPurple-backed protocols, including the domain-derived XMPP variants,
                // share one check class.
                case AccountType.ICQ:
                case AccountType.AIM:
                case AccountType.Novell:
                case AccountType.Xmpp:
                case AccountType.Vkontakte:
                case AccountType.Facebook:
                case AccountType.GoogleTalk:
                    thread = new LibPurpleCheckThread(account);
                    break;

                case AccountType.Lync:
                    thread = new LyncCheckThread(account);
                    break;

                case AccountType.Skype:
                    thread = new SkypeCheckThread(account);
                    break;

                case AccountType.Twitter:
                    thread = new TwitterCheckThread(account);
                    break;
                case AccountType.LinkedIn:
                    thread = new LinkedInCheckThread(account);
                    break;
                default:
                    // This throws inside the StartCheck task, which then ends, so accounts later
                    // in _accounts are not started.
                    throw new NotImplementedException(string.Format("Checking of account type {0} is not implemented", account.Type.ToString()));
            }
            return thread;
        }

        /// <summary>
        /// The most recent start task. IsAllAccountsCheckCompleted reports false while it is
        /// unfinished.
        /// </summary>
        Task _startCheckTask;

        /// <summary>
        /// Guarded by the _listCheckingThreads lock. StartCheck resets it and the start task reads
        /// it before adding each check.
        /// </summary>
        private bool _stopRequested;

        public void StartCheck()
        {
			lock (_listCheckingThreads)
			{
				// Resetting under the lock keeps this in step with the task's reads and with
				// StopAllThreads.
				_stopRequested = false;
			}

			// Creating the check objects runs off the caller's thread. The task is created cold,
			// then started on the default scheduler.
			_startCheckTask = new Task(() =>
			{
				foreach (var account in this._accounts)
				{
					ICheckThread accountChecker = CreateCheckingThread(account);

					if (accountChecker == null)
						continue; //account disabled in settings

					// Adding, subscribing and starting happen under one lock, so StopAllThreads
					// either sees a check that has already started or prevents it from being
					// added.
					lock (_listCheckingThreads)
					{
						// A stop requested mid-startup ends the loop, and none of the remaining
						// accounts are started.
						if (_stopRequested)
							break;

						_listCheckingThreads.Add(accountChecker);
						// The handler is attached before Start so that a check finishing at once
						// still has its completion relayed.
						accountChecker.CommunicationCheckCompletedEvent += this.AccountCheckCompleted;
						accountChecker.Start();
					}
				}

			});
			_startCheckTask.Start();
        }

        /// <summary>
        /// Sets the stop flag and stops the checks under the same lock StartCheck uses, so no new
        /// check can be added while stopping.
        /// </summary>
        public void StopAllThreads()
        {
            lock (_listCheckingThreads)
            {
            _stopRequested = true;

            foreach (ICheckThread thread in _listCheckingThreads)
            {
                // Each Stop is wrapped separately, so one failing check is logged and the rest are
                // still stopped.
                try
                {
                    if (thread != null)
                    {
                        thread.Stop();
                    }
                }
                catch (Exception ex)
                {
                    RLogger.Log(LogLevel.Error, ex);
                }
            }

            // Emptying the list lets a later StartCheck begin fresh, and lets
            // IsAllAccountsCheckCompleted report completion.
            _listCheckingThreads.Clear();
            }
        }

        #region IDisposable implementation

        /// <summary>
        /// Disposing only stops and clears the running checks.
        /// </summary>
        public void Dispose()
        {
            StopAllThreads();
        }

        #endregion
    }
}
