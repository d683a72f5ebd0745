/*
 * Keeps one shared client for the statistics server that registers once and then keeps a token
 * alive on a timer. A registration request's response goes through ReceiveTokenCallback, which
 * checks the HTTP status and the token status and stores the token. On the first good answer it
 * starts a three-minute repeating timer, then sends an alive signal and the enabled-account counts
 * per protocol. Every alive response is routed back through the same checks, so the stored token,
 * the error text and the TokenStatusChanged event are updated after each round.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Reflection;
using System.Windows;
using System.Security.Cryptography.X509Certificates;
using GUI.Properties;
using NLog;
using RestSharp;
using ElleLia.Common;
using System.Timers;

namespace GUI.Infrastructure.SystemStatistic
{
    public class Statistican
    {
        /// <summary>
        /// Holds the last error text. It is static so ServiceError can read it without the
        /// instance; each failure overwrites it, and no shown path clears it after a later success.
        /// </summary>
        private static string _statisticServiceError = string.Empty;
        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();
        private static Statistican _instance;
        private static readonly Object Padlock = new Object();
        /// <summary>
        /// Signal period in milliseconds, set to 180000 (3 × 60000) in the constructor.
        /// </summary>
        private readonly long RTimerSignalElapsed;
        private Timer _signalTimer;
        private const long ROneMinute = 60000;
        /// <summary>
        /// Token from the last good server response. It is only ever replaced by a whole object,
        /// never edited in place, and signals read it through CurrentToken.
        /// </summary>
        private TokenKeeper _currentToken;
        private static string _komnicatorVersion;

        public static string ServiceError => _statisticServiceError;
#region Events 
        /// <summary>
        /// The empty delegate default lets the event be raised without a null check when no handler
        /// is attached.
        /// </summary>
        public event EventHandler<TokenStatus> TokenStatusChanged = delegate { };      
#endregion
        private Statistican()
        {
            RTimerSignalElapsed = 180000;
            
            // The timer is built here but not started; ReceiveTokenCallback starts it after the
            // first response without errors. AutoReset makes it fire every 180000 ms, and nothing
            // in the class stops it.
            _signalTimer          = new Timer(RTimerSignalElapsed);
            _signalTimer.AutoReset = true;
            _signalTimer.Elapsed  += SignalTimer_Elapsed;
            _currentToken         = TokenKeeper.EmptyToken;
            // set version in statistic envelop
            _komnicatorVersion = GetVersionOfAssembly(Assembly.GetExecutingAssembly());
            // ServicePointManager applies this callback to the whole process, so it governs every
            // HTTPS request the app makes, not only statistics calls.
            ServicePointManager.ServerCertificateValidationCallback = this.AcceptAllCertifications;
        }

        /// <summary>
        /// Accepts a server certificate only when the platform's checks found no SSL policy error;
        /// a name mismatch or a broken chain returns false and the request fails.
        /// </summary>
        public bool AcceptAllCertifications(object sender, X509Certificate certification, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        private void SignalTimer_Elapsed ( object sender, System.Timers.ElapsedEventArgs e )
        {
            SendAliveSignal();
        }

        /// <summary>
        /// The getter hands out copies, so callers cannot change the stored token. A stored status
        /// of Ok is reported as Alive: {token "abc", Ok} becomes {token "abc", Alive}, so signals
        /// after registration carry Alive while the stored status stays Ok.
        /// </summary>
        private TokenKeeper CurrentToken
        {   get
            {   if( _currentToken.Status.Equals( TokenStatus.Ok. ToString() , StringComparison. OrdinalIgnoreCase  ) )
                {   var tokenAlive = _currentToken.Clone();
                    tokenAlive.Status = TokenStatus.Alive.ToString();
                    return tokenAlive;
                }
                return _currentToken.Clone();
            }
            set
            {   _currentToken = value;    
            }
        }
        
        /// <summary>
        /// Lazy double-checked creation takes the lock only while no instance exists. The second
        /// check stops two threads that both passed the first check from each building an instance.
        /// </summary>
        public static Statistican Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (Padlock)
                    {
                        if (_instance == null)
                        {
                            _instance = new Statistican();
                        }
                    }
                }
                return _instance;
            }
        }


        public void RegistrationToStatisticService(Credentials credentials)
        {
            try
            {
                // Exceptions thrown synchronously here are sent down the same path as a missing
                // response, so listeners get the offline text and an Error status.
                StatisticServiceManager.GetAsyncCurrentToken(credentials, ReceiveTokenCallback);
            }
            catch(Exception ex)
            {
                ReceiveTokenCallback(null, null);
                RLogger.Log(LogLevel.Error, $"Statistic service throw error at registration. Error Message: {ex.Message}");
                RLogger.Log(LogLevel.Error, ex);
            }
        }

        public void SendActiveAccounts()
        {
            // Sends only with a token from a successful response; before registration or after a
            // failed check the token is empty and nothing is sent.
            if (!string.IsNullOrEmpty(_currentToken.Token))
            {
                var accounts = new ActiveAccounts(_currentToken.Token);

                // XMPP accounts are split by host: only simple XMPP hosts count here, and only
                // Google hosts count under "gmail" below, so an account matching neither is not
                // reported.
                accounts.Protocols.Add(new Protocol("xmpp", GwtalkProfile.Instance.XMPP.Count(a => a.Enabled && XmppDomainNames.IsSimpleXmpp(a.Host))));
                accounts.Protocols.Add(new Protocol("sip", GwtalkProfile.Instance.Sip.Count(a => a.Enabled)));
                accounts.Protocols.Add(new Protocol("genesys", GwtalkProfile.Instance.NovellAccounts.Count(a => a.Enabled)));
                accounts.Protocols.Add(new Protocol("aim", GwtalkProfile.Instance.AIMAccounts.Count(a => a.Enabled)));
                accounts.Protocols.Add(new Protocol("lync", GwtalkProfile.Instance.Lync.Count(a => a.Enabled)));
                accounts.Protocols.Add(new Protocol("icq", GwtalkProfile.Instance.ICQ.Count(a => a.Enabled)));
                accounts.Protocols.Add(new Protocol("facebook", GwtalkProfile.Instance.Facebook.Count(a => a.Enabled)));
                accounts.Protocols.Add(new Protocol("gmail", GwtalkProfile.Instance.XMPP.Count(a => a.Enabled && XmppDomainNames.IsGoogle(a.Host))));
                accounts.Protocols.Add(new Protocol("twitter", GwtalkProfile.Instance.Twitter.Count(a => a.Enabled)));
                accounts.Protocols.Add(new Protocol("dropbox", GwtalkProfile.Instance.Dropbox.Count(a => a.Enabled)));
                accounts.Protocols.Add(new Protocol("groupwise", GwtalkProfile.Instance.GroupWise.Count(a => a.Enabled)));
                accounts.Protocols.Add(new Protocol("msexchange", GwtalkProfile.Instance.MsExchange.Count(a => a.Enabled)));
                accounts.Protocols.Add(new Protocol("salesforce", GwtalkProfile.Instance.Salesforce.Count(a => a.Enabled)));


                try
                {
                    StatisticServiceManager.SendAsyncActiveAccounts( accounts, ActiveAccountsCallBack );
                }
                catch (Exception ex)
                {
                    RLogger.Log(LogLevel.Error, ex);
                }
            }
        }

        private void ActiveAccountsCallBack( IRestResponse<TokenKeeper> responce, RestRequestAsyncHandle requestHandle)
        {
            // Only transport errors are logged; the returned token is neither checked nor stored,
            // so this call never changes token state.
            if ( responce.ErrorException != null )
            {
                RLogger.Log(LogLevel.Error, responce.ErrorException);
            }
        }


        private static string GetVersionOfAssembly(Assembly assembly)
        {
            return assembly.GetName().Version.ToString();
        }

        private void SendAliveSignal()
        {
            try
            {
                // CurrentToken gives a copy, with Ok turned into Alive, wrapped with the assembly
                // version read in the constructor.
                StatisticServiceManager.SendAsyncTokenSignal(new SignalDataEnvelop(CurrentToken, _komnicatorVersion),
                    ReceiveSignalResultCallback);
            }
            catch(Exception ex)
            {
                RLogger.Log(LogLevel.Error, $"Statistic service throw error. Error Message: {ex.Message}");
                RLogger.Log(LogLevel.Error, ex);
            }
        }

        /// <summary>
        /// Alive responses go through the same checks as registration, so an expired or unknown
        /// token clears the stored token and raises the event.
        /// </summary>
        private void ReceiveSignalResultCallback(IRestResponse<TokenKeeper> response, RestRequestAsyncHandle requestHandle)
        {
            ReceiveTokenCallback(response, requestHandle);
        }

        private void ReceiveTokenCallback(IRestResponse<TokenKeeper> response, RestRequestAsyncHandle requestHandle)
        {
            if(response == null)
            {
                _statisticServiceError = SettingsTexts.Default.Statistic_Server_Offline;
                OnTokenStatusChanged(TokenStatus.Error);
                return;
            }

            // The timer check makes the start sequence run once; later good alive responses pass
            // here but do nothing more. A failed check does not stop the timer, so later signals
            // go out with the emptied token.
            if (!CheckStatisticServerHasErrors(response) && !_signalTimer.Enabled)
            {
                _signalTimer.Start();
                SendAliveSignal();
                SendActiveAccounts();
            }
        }

        /// <summary>
        /// Returns true when the response is unusable. Only an HTTP 200 has its body checked. Any
        /// other status sets the error text from the transport error message if there is one, else
        /// from the status code, and raises Error.
        /// </summary>
        private bool CheckStatisticServerHasErrors(IRestResponse<TokenKeeper> response)
        {
            var result = true;
            if (response.StatusCode == HttpStatusCode.OK)
            {
                result = CheckTokenDataError(response.Data);
            }
            else
            {
                if (response.ErrorException != null)
                {
                    RLogger.Log(LogLevel.Error, response.ErrorException);
                    _statisticServiceError = string.Format(SettingsTexts.Default.Statistic_Internal_Server_Error, response.ErrorMessage);
                }
                else
                {
                    RLogger.Log(LogLevel.Error, response.StatusDescription);
                    _statisticServiceError = string.Format(SettingsTexts.Default.Statistic_Server_Error, response.StatusCode);
                }
                OnTokenStatusChanged(TokenStatus.Error);
            }

            return result;
        }

        /// <summary>
        /// Returns false only for Ok or Alive. Every other case, including a null token, an empty
        /// status or an unparsable status, leaves result true and resets the stored token to empty.
        /// The event fires on every call, so successes raise Ok or Alive too; a null or empty
        /// status raises Error.
        /// </summary>
        private bool CheckTokenDataError(TokenKeeper recievedToken)
        {
            var result = true;
            var parseStatus = TokenStatus.Error;
            if (recievedToken == null || string.IsNullOrEmpty(recievedToken.Status))
            {
                _statisticServiceError = SettingsTexts.Default.Statistic_Server_Recieved_Token_Is_Null;
            }
            else
            {
                if (Enum.TryParse(recievedToken.Status, out parseStatus))
                {
                    switch (parseStatus)
                    {
                        case TokenStatus.Error:
                            _statisticServiceError = SettingsTexts.Default.Statistic_Server_Error;
                            break;
                        case TokenStatus.Ok:
                        case TokenStatus.Alive:
                            result = false;
                            // A good status without a token value keeps the previous token, so
                            // later signals reuse it.
                            if (!string.IsNullOrEmpty(recievedToken.Token))
                            {
                                CurrentToken = recievedToken;
                            }
                            break;
                        case TokenStatus.Expired:
                            _statisticServiceError = SettingsTexts.Default.Statistic_Token_Expired;
                            break;
                        case TokenStatus.Notfound:
                            _statisticServiceError = SettingsTexts.Default.Statistic_Token_Not_Found;
                            break;
                    }
                }
            }
            if (result)
            {
                CurrentToken = TokenKeeper.EmptyToken;
            }
            OnTokenStatusChanged(parseStatus);
            return result;
        }

        private void OnTokenStatusChanged(TokenStatus tokenStatus, string respError = "")
        {
            TokenStatusChanged(this, tokenStatus);
        }
    }

    public class TokenKeeper : BaseStatistic
    {
        public string Status { get; set; }

        public TokenKeeper()
        {
        }

        protected TokenKeeper(string token,string status)
            :base(token)
        {
            Status = status;
        }

        /// <summary>
        /// Builds a new instance on each read, so assigning it never shares one object between
        /// holders.
        /// </summary>
        public static TokenKeeper EmptyToken
        {
            get
            {
                return new TokenKeeper(String.Empty,String.Empty);
            }
        }

        public TokenKeeper Clone()
        {
            TokenKeeper result;
            // Locks on the instance while copying Token and Status, so the pair is read together
            // against other code that locks the same object.
            lock (this)
            {
                result = new TokenKeeper(Token, Status);
            }

            return result;
        }

    }

    /// <summary>
    /// Adds the app Version to the token fields for the alive signal body.
    /// </summary>
    public class SignalDataEnvelop: TokenKeeper
    {
        public SignalDataEnvelop()
        {            
        }

        public SignalDataEnvelop(TokenKeeper token, string version)
            : base(token.Token, token.Status)
        {
            Version = version;
        }

        public string Version { get; set; }
    }
}
