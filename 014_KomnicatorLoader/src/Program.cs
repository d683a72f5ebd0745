/*
 * Starts the client as a single copy per session. Command-line options are parsed into static
 * fields first. A named mutex then decides between two paths. The first copy checks the licence,
 * confirms the database file exists, and runs a WPF application whose main window receives those
 * fields. A later copy encodes its request as one string and sends it to the running window, or
 * forwards a taskbar switch, and then exits.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows;
using TaskBar;
using GUI.WPF;
using GUI.WPF.ViewModel;
using NLog;
using SkyLock;
using ElleLia;
using ElleLia.Common;
using ApplicationFolders = ElleLia.Common.ApplicationFolders;

namespace Komnicator.Loader
{
    /// <summary>
    /// Serves both as the WPF Application instance and as the static entry point that chooses the
    /// path.
    /// </summary>
    public class Program : Application
    {
        /// <summary>
        /// Keyed options carry a value glued on after one separator character; see ReadParameters.
        /// </summary>
        private const string RParameterSms = "-sendsms";
        private const string RParameterPhoneTo = "-phoneto";
        private const string RParameterContactName = "-contactName";
        private const string RParameterContactId = "-contactId";
        /// <summary>
        /// The spaces are part of the title: ActivateExistInstance finds the running window by this
        /// exact string, and OnStartup assigns it to the main window.
        /// </summary>
        private const string RWindowsTitle = " Komnicator ";
        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();

        private static bool _skypeCall;
        private static bool _sendSms;
        private static bool _startInTray;

        [STAThread]
        private static void Main(string[] args)
        {
			// Runs before any window or message box is created, so that the later error dialog
			// also gets visual styles.
			System.Windows.Forms.Application.EnableVisualStyles();
            // Parsing comes first because both paths read the parsed fields.
            ReadParameters(args);
            bool isMainInstances;
            // The mutex is created already owned, and the using block holds it until app.Run
            // returns, so every launch during that time sees isMainInstances false.
            using (var mutex = new Mutex(true, "Komnicator", out isMainInstances))
            {
                if (isMainInstances)
                {
                    LicenseManager.CheckLicense();
                    CreateNewInstance();
                }
                else
                {
                    // The args are passed on only for the taskbar switch; the call, SMS and
                    // contact data come from the fields set by ReadParameters.
                    ActivateExistInstance(args);
                }
            }
            LogManager.Flush();
        }

        private static void ActivateExistInstance(string[] args)
        {
            // Taskbar switches are forwarded only when the OS major version is above 5.
            if (Environment.OSVersion.Version.Major > 5)
            {
                ProcessJumpListCommand(args, RWindowsTitle);
            }

            // A bare taskbar switch leaves _phoneNumber empty, so that launch also falls through
            // to the WM_SHOWME post below.
            if (_phoneNumber.Length > 0)
            {
                if (_skypeCall)
                {
                    _phoneNumber += "@#skype#@";
                }
                else if (_sendSms)
                {
                    // The SMS form puts the contact id first; e.g. number "123" with id "7"
                    // becomes "7@#||#@123@#sms#@".
                    _phoneNumber = _contactId + "@#||#@" + _phoneNumber + "@#sms#@";
                }

                // The id is appended here only for calls, because the SMS form already carries it;
                // e.g. a Skype call to "123" with id "7" becomes "123@#skype#@@#ContactID#@7".
                if (_contactId.Length > 0 && !_sendSms)
                {
                    _phoneNumber = string.Format("{0}{1}{2}", _phoneNumber, "@#ContactID#@", _contactId);
                }

                // The lookup matches on RWindowsTitle, so changing the title in OnStartup breaks
                // delivery.
                int windowHandle = WinAPI.GetWindowId(null, RWindowsTitle);
                WinAPI.SendWindowStringMessage(windowHandle, 0, _phoneNumber);
            }
            else
            {
                WinAPI.PostMessage((IntPtr) 0xffff, WinAPI.WM_SHOWME, IntPtr.Zero, IntPtr.Zero);
            }
        }

        private static void CreateNewInstance()
        {
            try
            {
                string db;
                // The out value is the database path; a missing file afterwards is treated as
                // fatal.
                ApplicationFolders.CheckAndCreateDB(out db);
                if (!File.Exists(db))
                {
                    throw new Exception("Couldn't found DataBase");
                }

                Program app = new Program();
                // Both handlers must be attached before Run, which blocks until the application
                // exits.
                app.Startup += OnStartup;
                app.Exit += OnExit;
                app.Run();
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Fatal, ex);
                RLogger.Log(LogLevel.Info, string.Format("Komnicator exits with error.{0}{0}", Environment.NewLine));
                var messageText = ex != null ? ex.Message : "Critical error.";
                System.Windows.MessageBox.Show(messageText, "Fatal Error", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                // After a fatal error, every process with this name is killed so none is left
                // running once the client is gone.
                DisableSkypeKit();
                LogManager.Flush();
                throw ex;
            }
        }

        private static void OnExit(object sender, ExitEventArgs e)
        {
            RLogger.Log(LogLevel.Info, string.Format("Komnicator is closed.{0}{0}", Environment.NewLine));
        }

        private static void OnStartup(object sender, StartupEventArgs e)
        {
            RLogger.Log(LogLevel.Info, "------------------------------------- Komnicator starting ------------------------------------");
            RLogger.Log(LogLevel.Info, string.Format("Starting Komnicator v.{1}.{0}",
                Environment.NewLine, Assembly.GetExecutingAssembly().GetName().Version));

            ResourceDictionary dictionary = new ResourceDictionary();
            dictionary.Source = new Uri("pack://application:,,,/Style/WindowsStyle.xaml", UriKind.Absolute);
            // The style dictionary is merged before MainWindow is built, so the window can resolve
            // its styles.
            Current.Resources.MergedDictionaries.Add(dictionary);

            // Closing the main window ends Run, and with it the mutex's lifetime in Main.
            Current.ShutdownMode = ShutdownMode.OnMainWindowClose;
            var window = new MainWindow();
            window.Title = RWindowsTitle;
            window.PhoneNumber = _phoneNumber;
            window.ContactName = _contactName;
            window.IsSkypeCall = _skypeCall;
            window.IsSendSms = _sendSms;
            window.ContactId = _contactId;
            window.StartHidden = _startInTray;
            window.DataContext = MainViewModel.Instance;

            window.MinimizeOnStart();
            // Modal display blocks inside the Startup handler until the window closes.
            window.ShowDialog();
        }

        private static void DisableSkypeKit()
        {
            var processsArray = Process.GetProcessesByName("windows-x86-skypekit");
            foreach (var p in processsArray)
            {
                p.Kill();
            }
        }

        private static string _phoneNumber = string.Empty;
        private static string _contactName = string.Empty;
        private static string _contactId = string.Empty;

        /// <summary>
        /// Arguments are scanned in order, and a later repeat of an option overwrites an earlier
        /// one; -phoneto and -sendsms both write _phoneNumber.
        /// </summary>
        private static void ReadParameters(string[] args)
        {
            for (int i = 0; i < args.Length; i++)
            {
                if (ContainPhoneNumberParameter(args[i]))
                {
                    // Nine characters are the eight of "-phoneto" plus one separator; e.g.
                    // "-phoneto:12" gives "12".
                    _phoneNumber = args[i].Substring(9);
                    continue;
                }

                if (ContainSmsParameter(args[i]))
                {
                    _phoneNumber = args[i].Substring(9);
                    if (!string.IsNullOrEmpty(_phoneNumber))
                    {
                        _sendSms = true;
                    }
                    continue;
                }

                if (ContainContactNameParameter(args[i]))
                {
                    // Thirteen characters are the key length plus one separator.
                    _contactName = args[i].Substring(13);
                    if (!string.IsNullOrEmpty(_contactName) && _contactName.Contains("<"))
                    {
                        // Anything from the first '<' on is dropped; e.g. "Name <addr>" becomes
                        // "Name".
                        _contactName = _contactName.Substring(0, _contactName.IndexOf('<')).Trim();
                    }

                    continue;
                }

                if (ContainContactIdParameter(args[i]))
                {
                    _contactId = args[i].Substring(11);
                    continue;
                }

                // The bare flags are matched exactly and case-sensitively, while the keyed options
                // ignore case.
                if (args[i].Equals("-tray"))
                {
                    _startInTray = true;
                    continue;
                }

                if (args[i].Equals("-skype"))
                {
                    _skypeCall = true;
                    continue;
                }

                if (args[i].Equals("-exlog"))
                {
                    ApplicationParametr.ExtendetLogging = true;
                    continue;
                }

                if (args[i].Equals("-debug"))
                {
                    ApplicationParametr.LibpurpleDebug = true;
                }
            }
        }

        /// <summary>
        /// A match needs more than two characters after the key, so at least two remain once the
        /// separator is skipped; "-phoneto:1" is rejected and "-phoneto:12" is accepted.
        /// </summary>
        private static bool ContainKey(string param, string paramKey)
        {
            return param.StartsWith(paramKey, StringComparison.CurrentCultureIgnoreCase) &&
                   param.Length > paramKey.Length + 2;
        }

        private static bool ContainPhoneNumberParameter(String param)
        {
            return ContainKey(param, RParameterPhoneTo);
        }

        private static bool ContainSmsParameter(String param)
        {
            return ContainKey(param, RParameterSms);
        }

        private static bool ContainContactNameParameter(String param)
        {
            return ContainKey(param, RParameterContactName);
        }

        private static bool ContainContactIdParameter(String param)
        {
            return ContainKey(param, RParameterContactId);
        }

        private static void ProcessJumpListCommand(string[] args, string applicationName)
        {
            if (args.Length <= 0) return;
            int messageId;
            // Only the first argument is checked for a taskbar switch.
            if (IsContainMessageFromTaskBar(args[0], out messageId))
            {
                TaskBarMessage.SendNotifyMessage(applicationName, messageId);
            }
        }

        /// <summary>
        /// Maps an exact switch to its window message id; any other text yields false and an id of
        /// -1.
        /// </summary>
        private static bool IsContainMessageFromTaskBar(string message, out int messageId)
        {
            bool ok = true;
            switch (message)
            {
                case "-settings":
                    messageId = WinAPI.WM_SHOWSETTINGS;
                    break;
                case "-offline":
                    messageId = WinAPI.WM_SETOFFLINE;
                    break;
                case "-invisible":
                    messageId = WinAPI.WM_SETINVISIBLE;
                    break;
                case "-disturb":
                    messageId = WinAPI.WM_SETDISTURB;
                    break;
                case "-away":
                    messageId = WinAPI.WM_SETOAWAY;
                    break;
                case "-online":
                    messageId = WinAPI.WM_SETONLINE;
                    break;
                default:
                    ok = false;
                    messageId = -1;
                    break;
            }
            return ok;
        }
    }
}
