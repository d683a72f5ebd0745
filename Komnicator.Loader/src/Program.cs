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
        /// The spaces are part of the title: ActivateExistInstance finds the running window by this
        /// exact string, and OnStartup assigns it to the main window.
        /// </summary>
        private const string RWindowsTitle = " Komnicator ";
        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();

        [STAThread]
        private static void Main(string[] args)
        {
			// Runs before any window or message box is created, so that the later error dialog
			// also gets visual styles.
			System.Windows.Forms.Application.EnableVisualStyles();
            // Parsing comes first because both paths read the parsed fields.
            StartParameters.ReadParameters(args);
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
            if (StartParameters._phoneNumber.Length > 0)
            {
                if (StartParameters._skypeCall)
                {
                    StartParameters._phoneNumber += "@#skype#@";
                }
                else if (StartParameters._sendSms)
                {
                    // The SMS form puts the contact id first; e.g. number "123" with id "7"
                    // becomes "7@#||#@123@#sms#@".
                    StartParameters._phoneNumber = StartParameters._contactId + "@#||#@" + StartParameters._phoneNumber + "@#sms#@";
                }

                // The id is appended here only for calls, because the SMS form already carries it;
                // e.g. a Skype call to "123" with id "7" becomes "123@#skype#@@#ContactID#@7".
                if (StartParameters._contactId.Length > 0 && !StartParameters._sendSms)
                {
                    StartParameters._phoneNumber = string.Format("{0}{1}{2}", StartParameters._phoneNumber, "@#ContactID#@", StartParameters._contactId);
                }

                // The lookup matches on RWindowsTitle, so changing the title in OnStartup breaks
                // delivery.
                int windowHandle = WinAPI.GetWindowId(null, RWindowsTitle);
                WinAPI.SendWindowStringMessage(windowHandle, 0, StartParameters._phoneNumber);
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
            window.PhoneNumber = StartParameters._phoneNumber;
            window.ContactName = StartParameters._contactName;
            window.IsSkypeCall = StartParameters._skypeCall;
            window.IsSendSms = StartParameters._sendSms;
            window.ContactId = StartParameters._contactId;
            window.StartHidden = StartParameters._startInTray;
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
