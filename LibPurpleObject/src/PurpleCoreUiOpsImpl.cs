using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Threading;

namespace LibPurpleObject
{
    public partial class PurpleCoreUiOpsImpl:PurpleObject
    {
        private AutoResetEvent _autoResetEvent;
        //##########################################################
        /// <summary>
        /// Иницализация PurpleCoreUiOpsImpl
        /// </summary>
        public void InitPurpleCoreUiOps()
        {
            _purpleCoreUiOps.ui_init = Ui_init;
            _purpleCoreUiOps.quit = Quit;

            CurrentObject = Marshal.AllocHGlobal(Marshal.SizeOf(_purpleCoreUiOps));

            Marshal.StructureToPtr(_purpleCoreUiOps, CurrentObject, false);
        }
        //##########################################################
        /// <summary>
        /// GetPurpleConnectionUiOps
        /// </summary>
        public PurpleConnectionUiOpsImp GetPurpleConnectionUiOps { get { return _connectionUiOps; } }
        //##########################################################
        public PurpleBuddyPovider GetPurpleBuddyPovider { get { return _purpleBuddyProvider; } }
        //##########################################################
        public PurpleConversation GetPurpleConvresationUiOps { get { return _purpleConversation; } }
        //##########################################################
        public PurpleAccountUiOpsImpl GetPurpleAccountUiOps { get { return _accountUiOps; } }
        //##########################################################
        public FileTransferUiOps GetFileTransfer { get { return _fileTransfer; } }
        //##########################################################
        public PurpleRequest GetRequest { get { return _purpleRequest; } }

        #region PrivateFields
        //##########################################################
        /// <summary>
        /// Структура OPS PurpleCoreUiOps
        /// </summary>
        private struct CoreEvent
        {
            public DUi_init ui_init;
            public DQuit quit;
        }

        private CoreEvent _purpleCoreUiOps;
        private readonly PurpleAccountUiOpsImpl _accountUiOps;
        private readonly PurpleConnectionUiOpsImp _connectionUiOps;
        private PurpleSslOpsImpl _purpleSslOps;
        private readonly PurpleBuddyPovider _purpleBuddyProvider;
        private readonly PurpleConversation _purpleConversation;
        private readonly PurpleRequest _purpleRequest;
        private readonly FileTransferUiOps _fileTransfer;
        private DInitComplite _initComplite;
        #endregion

        #region PuplicDelegates
        //##########################################################
        private void Ui_prefs_init()
        {
        }
        //##########################################################
        private void Debug_ui_init()
        {
        }
        //##########################################################
        /// <summary>
        /// Initialization of the UI.
        /// </summary>
        private void Ui_init()
        {
            _accountUiOps.Init(true, true, true, true, true);
            _fileTransfer.Init(true, true, true, true, true, true);
            _purpleBuddyProvider.Init();
            _purpleRequest.Init(true, true, true, true, true, true, true);
            _connectionUiOps.Init(true, true, true, false, false,
                    true, true, true);
            _purpleConversation.Init();
            _accountUiOps.InitSignalPresenceChanged();

            if (_initComplite != null)
                _initComplite();
        }
        //##########################################################
        /// <summary>
        /// Called when libpurple is quitting to allow UIs to clean up.
        /// </summary>
        private void Quit()
        {
            if(_fileTransfer!=null)
                _fileTransfer.Dispose();

            if (_accountUiOps != null)
                _accountUiOps.Dispose();

            if (_purpleBuddyProvider != null)
                _purpleBuddyProvider.Dispose();

            if (_purpleRequest != null)
                _purpleRequest.Dispose();

            if (_connectionUiOps != null)
                _connectionUiOps.Dispose();

            if (_purpleConversation != null)
                _purpleConversation.Dispose();

            _autoResetEvent.Set();
            IsFree = true;
        }
        //##########################################################
        public void WaitFree()
        {
            _autoResetEvent.WaitOne(60000);
        }
        //##########################################################
        public bool IsFree { get; private set; }
        #endregion

        //##########################################################
        /// <summary>
        /// Получение версии сборки
        /// </summary>
        /// <returns>version</returns>
        private string GetVersion()
        {
            Version dllVersion = Assembly.GetEntryAssembly().GetName().Version;

            return dllVersion.ToString();
        }
        //##########################################################
        public DInitComplite InitComplite
        {
            get { return _initComplite;}
            set { _initComplite = value; }
        }
        //##########################################################
        internal void Dispose()
        {
            if (CurrentObject != IntPtr.Zero)
                Marshal.FreeHGlobal(CurrentObject);
        }
    }
}
