using System;
using System.IO;
using System.Resources;
using System.Text;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Timers;
using NLog;

namespace LibPurpleObject
{
    public static partial class PurpleCore
    {
        private const String RUi = "GWTalk";
        private readonly static PurpleCoreUiOpsImpl _purpleCoreUiOps;

        private static PurpleSavedStatusImpl _purpleSavedStatusForAllAccounts;
        private static NSSlogUI _nssLogUI;
        private static IntPtr _nssLog;
        // Creating a logger
        private readonly static Logger RLogger;

        private static bool _init = false;
        private static bool _debug = false;
        private static readonly BackgroundWorker worker;
        private const String RPluginPath = "plugins/";
        private const String RPluginSavePrefs = "/purple/user/plugins/saved";
        private const String RLibpurpleConfigFolder = "USERDATA";


        [DllImport("Ws2_32.dll", SetLastError = true)]
        static extern int WSACleanup();

        [StructLayout(LayoutKind.Sequential)]
        private struct NSSlogUI
        {
            public NssError error;

        }

        public static event InitError CoreInitError;
        public static event LogNSSError LogNSS;

        public static void Init(bool debug)
        {
            _purpleCoreUiOps.InitPurpleCoreUiOps();
            _purpleCoreUiOps.InitComplite = new PurpleCoreUiOpsImpl.DInitComplite(InitComolite);
            _debug = debug;

            //Error purple
            _nssLogUI = new NSSlogUI() { error = EventNSSError };
            _nssLog = Marshal.AllocCoTaskMem(Marshal.SizeOf(_nssLogUI));
            Marshal.StructureToPtr(_nssLogUI, _nssLog, false);
            ImportFunctions.InitNSSLog(_nssLog);
            InitConfigFiles();
            DeleteOldStatus();

            worker.DoWork += worker_DoWork;
            worker.RunWorkerCompleted += worker_RunWorkerCompleted;
            worker.RunWorkerAsync();
        }
        /// <summary>
        /// Проверка наличия основных файлов настроек Libpurple в папке USERDATA, при необходимости созадет их. Если папка 
        /// USERDATA не существует создает ее.
        /// </summary>
        private static void InitConfigFiles()
        {
            try
            {
                String dataFolder = GetDataFolder();
                if (!Directory.Exists(dataFolder))
                {
                    Directory.CreateDirectory(dataFolder);
                }

                #region Papams Source              
                String accountPath = Path.Combine(dataFolder, RLibpurpleConfigFolder + @"/accounts.xml");
                SaveContentInFile(accountPath, Properties.Resources.accounts);

                String prefsPath = Path.Combine(dataFolder, RLibpurpleConfigFolder + @"/prefs.xml");
                SaveContentInFile(prefsPath, Properties.Resources.prefs);

                String pluginsavedPath = Path.Combine(dataFolder, RLibpurpleConfigFolder + @"/plugins/saved");
                SaveContentInFile(pluginsavedPath, Properties.Resources.prefs);
                #endregion



            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
            }
        }
        /// <summary>
        /// запись текстового файла в путь переданный в filePath, при условии, что файл не существует.
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="content"></param>
        /// <returns></returns>
        private static Boolean SaveContentInFile(String filePath, String content)
        {
            bool returnValue = false;
            try
            {
                if (!File.Exists(filePath))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(filePath));
                    File.WriteAllText(filePath, content, System.Text.Encoding.UTF8);
                }
                returnValue = true;
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, string.Format("Ошибка записи файла {0}", filePath));
                RLogger.Log(LogLevel.Error, ex);
            }
            return returnValue;
        }
        /// <summary>
        /// очищает файл, хранящий сохраненные статусы для всех аккаунтов. Необходимо поскольку при запуске приложения мы 
        /// полчучаем статус All в виде Невидимый. Выявлено, что данный статус связан с загрузкой этого файла.
        /// </summary>
        private static void DeleteOldStatus()
        {
            try
            {
                String path = GetDataFolder();
                path = Path.Combine(path, RLibpurpleConfigFolder + @"/status.xml");
                if (File.Exists(path))
                {
                    File.Create(path).Dispose();
                }

            }
            catch
            { }
        }

        private static void EventNSSError(IntPtr errorMessage)
        {
            if (LogNSS == null) { return; }
            LogNSS(Marshal.PtrToStringAnsi(errorMessage));
        }

        public static void DeleateAccount(PurpleAccountImpl account)
        {
            ImportFunctions.purple_accounts_delete(account.CurrentObject);
        }

        //Рaзбор функций с библиотеки
        private static void InitComolite()
        {
            _init = true;
            if (CoreInitComplite != null)
            {
                CoreInitComplite();
            }
        }

        private static void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Result != null)
            {
                Boolean returnValue = ((Boolean)(e.Result));
                if (!returnValue)
                {
                    if (CoreInitError != null) { CoreInitError(new Exception("")); }
                }
            }
        }

        public static event InitComplite CoreInitComplite;


        private static String GetDataFolder()
        {
            String dataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            dataFolder = Path.Combine(dataFolder, RUi);
            return dataFolder;
        }

        static void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                String folder = GetDataFolder();
                Boolean returnValue = ImportFunctions.LibPurpleInit(
                    Marshal.StringToHGlobalAnsi(RPluginPath),
                    _purpleCoreUiOps.CurrentObject,
                    Encoding.UTF8.GetBytes(RUi),
                    Encoding.UTF8.GetBytes(folder),
                    Encoding.UTF8.GetBytes(Properties.Resources.AppId),
                    _debug);

                if (!returnValue)
                {
                    e.Result = false;
                }
            }
            catch (Exception ex)
            {
                if (CoreInitError != null) { CoreInitError(ex); }
            }
        }

        /// <summary>
        /// 5.1.7.  Quiting
        /// 
        /// To quit please close purple library in the following way
        /// </summary>
        public static void Quit()
        {
            try
            {
                ImportFunctions.PR_Cleanup();

                ImportFunctions.LibPurpleDispose();


                _init = false;
                _purpleCoreUiOps.WaitFree();

            }
            catch (Exception ex)
            {
                if (CoreInitError != null)
                {
                    CoreInitError(ex);
                }
            }
            finally
            {
                Free();
                _purpleCoreUiOps.Dispose();
            }
        }

        public static Boolean IsInit
        {
            get { return _init; }
        }
        public static IntPtr GetUI
        {
            get { return Marshal.StringToCoTaskMemAnsi(RUi); }

        }
        /// <summary>
        /// Интрфейс UI библиотеки (или отправки команд интерфейсу)
        /// </summary>
        public static PurpleCoreUiOpsImpl GetPurpleCoreUiOps { get { return _purpleCoreUiOps; } }


        //Интерфйс работы модулей
        public static PurpleStatusPrimitive StatusAll
        {

            set
            {
                if (_purpleSavedStatusForAllAccounts == null)
                {
                    IntPtr savedStatusPtr = ImportFunctions.purple_savedstatus_new(IntPtr.Zero, value);
                    _purpleSavedStatusForAllAccounts = new PurpleSavedStatusImpl(savedStatusPtr);
                }
                else
                {
                    _purpleSavedStatusForAllAccounts.Status = value;
                }
                ImportFunctions.purple_savedstatus_activate(_purpleSavedStatusForAllAccounts.CurrentObject);
            }
            get { return _purpleSavedStatusForAllAccounts.Status; }
        }





        private static void Free()
        {
            Marshal.FreeCoTaskMem(_nssLog);
        }

        static PurpleCore()
        {
            _purpleCoreUiOps = new PurpleCoreUiOpsImpl();
            RLogger = LogManager.GetCurrentClassLogger();
            worker = new BackgroundWorker();
        }
    }
}
