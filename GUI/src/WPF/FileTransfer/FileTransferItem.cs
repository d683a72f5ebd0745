/*
 * View model for one file transfer row in the WPF window. It wraps an IFileTransfer and subscribes
 * to its progress, state, name, size and location events, turning each into bindable properties
 * such as status text and colour, icons, tooltips and progress value. State changes are routed
 * through a dictionary from FileTransferState to a handler, and each handler moves its work onto
 * the UI thread through WindowsInvoker when needed and then raises TransferStateChange. The two
 * buttons have no fixed action: a click runs whatever CommandType is currently stored in
 * CancelCommandType or ShowFileCommandType, and the handlers rewrite these as the transfer moves
 * on. When the chat with the contact has security mode on, an incoming file whose path ends in
 * ".encrypted" is decrypted after it arrives, with the result reported through CryptWorker's
 * static events.
 */
using Localization = Locale.Localization;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using CommunicationProviders.EventsHandling;
using CommunicationProviders.Interfaces;
using CommunicationProviders.Tools;
using ContactListControls.Utils;
using CryptModule;
using GUI.WPF.Chat;
using GUI.WPF.FileTransfer.Commands;
using GUI.WPF.FileTransfer.ViewModel;
using GUI.WPF.ViewModel;
using Locale;
using NLog;
using ElleLia.Enums;

namespace GUI.WPF.FileTransfer
{
    internal partial class FileTransferItem : ViewModelBase
    {
        /// <summary>
        /// Suffix of encrypted temporary copies. On Done, an outgoing path that contains it is
        /// deleted, and an incoming secure path that ends with it is decrypted. Removing it from
        /// the path gives the decrypted file's name.
        /// </summary>
        private const string REncrypted = ".encrypted";
       
        /// <summary>
        /// Pack URIs for the button icons. They are stored in FileTransferIconCancel and
        /// FileTransferIconShow as the transfer state changes.
        /// </summary>
        private const string RpngStop = "pack://application:,,,/Komnicator;component/Icons/stop.png"; 
        private const string RpngGoToFolder = "pack://application:,,,/Komnicator;component/Icons/go_to_folder.png";
        private const string RpngResumeTransfer = "pack://application:,,,/Komnicator;component/Icons/resume_transfer.png";
        private const string RpngOpenFile = "pack://application:,,,/Komnicator;component/Icons/open_file.png";

        private IFileTransfer _fileTransfer;
        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();
        
        private string _fileName;
        private string _path;
        
        private readonly ToolTip _toolTip;
        /// <summary>
        /// Maps a transfer state to the method that updates the UI for it. OnStateChanged ignores
        /// any state without an entry, so Pause gets no UI change of its own here.
        /// </summary>
        private readonly Dictionary<FileTransferState, Action> _dictionaryFileTransferHandlers;
        /// <summary>
        /// Holds the decrypt view model created in OnOpenFileTransferDecrypt for an incoming secure
        /// file.
        /// </summary>
        private SecureFileTransferViewModel _secureFileTransferViewModel;
        /// <summary>
        /// Taken from the contact's chat in InitCryptProvider. It stays null if no chat was found,
        /// and is then passed as is to the decrypt call.
        /// </summary>
        private CryptProvider _cryptProvider;
        private bool _securityMode;
        /// <summary>
        /// Copied from the transfer once, in the constructor. SetFileTransfer does not update it.
        /// </summary>
        private bool _isAutoRemoveItem;

        /// <summary>
        /// Static event, so it covers every item. It is raised with the transfer once an incoming
        /// encrypted file has been decrypted. The empty delegate lets it be invoked without a null
        /// check.
        /// </summary>
        public static event NewFileTransferHandler CryptedTransferComplete = delegate { };

        #region commands

        private ICommand _buttonCancelCommand;
        private ICommand _buttonShowCommand;

        #endregion

        #region styles view

        private static readonly Brush _transparentColor = Brushes.Transparent;
        private static readonly Brush _stadnartColor = Brushes.Green; 
        /// <summary>
        /// Border colour used for secure transfers, parsed from a hex string once per type.
        /// </summary>
        private static readonly Brush _securityColor = (Brush) new BrushConverter().ConvertFrom("#62aa9c");
        private static readonly Brush _redColor = Brushes.Red;

        private string _fileTransferIcon;
        private string _fileTransferStatus;
        private string _toolTipBTCancel;
        private string _toolTipBTShowfile;
        private string _buddyText;
        private string _sizeText;

        private string _fileTransferIconCancel;
        private string _fileTransferIconShow;
        
        private bool _isEnableCancel;
        private Visibility _visibilityCancel;

        private bool _isEnableShowFile;
        private Visibility _visibilityShowfile;

        private Brush _statusTextColor;

        private int _progressBarValue;
        private Brush _progressBarColor;

        /// <summary>
        /// These hold the action each button runs. Because the handlers overwrite them, the same
        /// cancel button can cancel, open the file or retry, depending on the state.
        /// </summary>
        private CommandType _cancelCommandType; 
        private CommandType _showFileCommandType; 

        public bool IsEnableCancel
        {
            get { return _isEnableCancel; }
            set
            {
                _isEnableCancel = value;
                OnPropertyChanged();
            }
        }

        public bool IsEnableShowFile
        {
            get { return _isEnableShowFile; }
            set
            {
                _isEnableShowFile = value;
                OnPropertyChanged();
            }
        }

        public Visibility VisibilityCancel
        {
            get { return _visibilityCancel; }
            set
            {
                _visibilityCancel = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The setter raises no change notification. The command object is assigned once, in the
        /// constructor.
        /// </summary>
        public ICommand ButtonCancelCommand
        {
            get { return _buttonCancelCommand; }
            set
            {
                _buttonCancelCommand = value;
            }
        }

        public ICommand ButtonShowCommand
        {
            get { return _buttonShowCommand; }
            set
            {
                _buttonShowCommand = value;
            }
        }
      
        // ProgressBar value
        public int ProgressBarValue
        {
            get { return _progressBarValue; }
            set
            {
                _progressBarValue = value;
                OnPropertyChanged();
            }
        }

        // ProgressBar color
        public Brush ProgressBarColor
        {
            get
            {
                // Secure transfers show a red bar and others a green one. There is no setter or
                // notification, so the value depends only on _securityMode, which is set in
                // InitCryptProvider.
                if (IsSecurity)
                {
                    return _redColor;
                }
                return _stadnartColor;
            }
        }

        public Brush BorderBrush
        {
            get
            {
                // The coloured border marks a secure transfer. Other transfers get a transparent
                // border.
                if (IsSecurity)
                {
                    return _securityColor;
                }
                return _transparentColor;
            }
        }

        // FileTransfer Status text
        public string FileTransferStatus
        {
            get
            {
                return _fileTransferStatus;
            }
            set
            {
                _fileTransferStatus = value;
                OnPropertyChanged();
            }
        }

        public CommandType CancelCommandType
        {
            get
            {
                return _cancelCommandType;
            }
            set
            {
                _cancelCommandType = value;
                OnPropertyChanged();
            }
        }

        public CommandType ShowFileCommandType
        {
            get
            {
                return _showFileCommandType;
            }
            set
            {
                _showFileCommandType = value;
                OnPropertyChanged();
            }
        }

        // FileTransfer Icon image
        public string FileTransferIcon 
        {
            get { return _fileTransferIcon; }
            set
            {
                _fileTransferIcon = value;
                OnPropertyChanged();
            }
        }
        
        // Icon of Cancel button
        public string FileTransferIconCancel 
        {
            get { return _fileTransferIconCancel; }
            set
            {
                _fileTransferIconCancel = value;
                OnPropertyChanged();
            }
        }
        
        // Icon of Show button
        public string FileTransferIconShow
        {
            get { return _fileTransferIconShow; }
            set
            {
                _fileTransferIconShow = value;
                OnPropertyChanged();
            }
        }
        
        // Cancel button toolTip text
        public string ToolTipBTCancel 
        {
            get { return _toolTipBTCancel; }
            set
            {
                _toolTipBTCancel = value;
                OnPropertyChanged();
            }
        }
        
        // Show button toolTip text
        public string ToolTipBTShowFile 
        {
            get { return _toolTipBTShowfile; }
            set
            {
                _toolTipBTShowfile = value;
                OnPropertyChanged();
            }
        }
        
        // Text of Buddy
        public string BuddyText 
        {
            get { return _buddyText; }
            set
            {
                _buddyText = value;
                OnPropertyChanged();
            }
        }
    
        // Text of file size 
        public string SizeText 
        {
            get { return _sizeText; }
            set
            {
                _sizeText = value;
                OnPropertyChanged();
            }
        }
        
        #endregion
        
        // File name
        public string FileName 
        {
            get { return _fileName; }
            set
            {
                _fileName = value;
                OnPropertyChanged();
            }
        }
        
        // FileTransfer object
        public IFileTransfer FileTransfer
        {
            get { return _fileTransfer; }
            set
            {
                _fileTransfer = value;
                OnPropertyChanged();
            }
        }

        // Color of status text
        public Brush StatusTextColor
        {
            get { return _statusTextColor; }
            set
            {
                _statusTextColor = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// True only when the contact's chat had security mode on at construction time.
        /// </summary>
        private bool IsSecurity
        {
            get { return _securityMode; }
        }

        public bool IsAutoRemove
        {
            get { return _isAutoRemoveItem; }
        }

        /// <summary>
        /// LoadFileComplited has no default handler, so StateDone checks it for null.
        /// TransferStateChange starts with an empty delegate.
        /// </summary>
        public event EventComplited LoadFileComplited;
        public event EventFileTransferChanged TransferStateChange = delegate { };
        
        #region Initialization

        /// <summary>
        /// The transfer must not be null, because IsAutoRemove is read before any check.
        /// InitCryptProvider must run before InitIcons, since the icon choice reads IsSecurity.
        /// Init also runs first, so any status it sets uses the default, non-secure settings.
        /// </summary>
        public FileTransferItem(IFileTransfer fileTransfer)
        {
            _toolTip = new ToolTip();
            _dictionaryFileTransferHandlers = new Dictionary<FileTransferState, Action>();
            _isAutoRemoveItem = fileTransfer.IsAutoRemove;
            _fileTransfer = fileTransfer;
            
            Init();
            InitPathFileTransfers();
            InitDictionaryFileTransferHandlers();
            InitCryptProvider();
            InitIcons();

            ButtonCancelCommand = new ButtonCancelCommand(this);
            ButtonShowCommand = new ButtonShowCommand(this);
        }

        private void InitCryptProvider()
        {
            // The contact id is cut at its first dot, for example "user.device" becomes "user". A
            // null or empty id leaves buddy null, and that null is passed to GetChat.
            string buddy = null;
            if (!string.IsNullOrEmpty(_fileTransfer.Buddy))
            {
                const char point = '.';
                var index = _fileTransfer.Buddy.IndexOf(point);
                buddy = index == -1 ? _fileTransfer.Buddy : _fileTransfer.Buddy.Remove(index);
            }

            var chat = ChatController.Instance.GetChat(buddy);
            // If no chat is found, security mode stays off and the crypt provider stays null.
            if (chat != null && chat.Chat != null)
            {
                _securityMode = chat.Chat.IsSecurityModeOn;
                _cryptProvider = chat.Chat.CryptProvider;
            }
        }

        /// <summary>
        /// Runs the command currently stored for the cancel button, which may be a cancel, an open
        /// or a retry.
        /// </summary>
        public void ButtonCancelClick()
        {
            ExecuteCommand(CancelCommandType);
        }

        public void ButtonShowClick()
        {
            ExecuteCommand(ShowFileCommandType);
        }

        private void InitIcons()
        {
            // An incoming transfer counts as a download, which selects the download variant of the
            // icon.
            var isDownload = _fileTransfer.TransferDirectionType == FileTransferType.Incoming;
            FileTransferIcon = IsSecurity ? IconUtility.GetSecurityFileTransferImageString(_fileTransfer.BuddyType, isDownload) : IconUtility.GetFileTransferImageString(_fileTransfer.BuddyType, isDownload);
            FileTransferIconCancel = RpngStop;
            FileTransferIconShow = RpngGoToFolder;
        }

        private void InitDictionaryFileTransferHandlers()
        {
            // Both cancel states share one handler, and StateError reuses it as well. Transferring
            // maps to StateAccept, which sets up the buttons for the transfer direction.
            _dictionaryFileTransferHandlers.Add(FileTransferState.RemouteCanceled, StateCancel);
            _dictionaryFileTransferHandlers.Add(FileTransferState.LocalCanceled, StateCancel);
            _dictionaryFileTransferHandlers.Add(FileTransferState.Done, StateDone);
            _dictionaryFileTransferHandlers.Add(FileTransferState.Transferring, StateAccept);
            _dictionaryFileTransferHandlers.Add(FileTransferState.RemotePause, StateRemotePause);
            _dictionaryFileTransferHandlers.Add(FileTransferState.Error, StateError);
        }

        /// <summary>
        /// For an incoming transfer, the buttons are hidden or disabled and LocalCanceled is
        /// reported whichever side cancelled. For an outgoing transfer, the cancel button becomes a
        /// retry button and RemouteCanceled is reported. In both cases the progress bar is reset to
        /// zero.
        /// </summary>
        private void StateCancel()
        {
            Action action = () =>
            {
                UpdateFileTransferSatus();
                if (_fileTransfer.TransferDirectionType == FileTransferType.Incoming)
                {
                    IsEnableCancel = false;
                    VisibilityCancel = Visibility.Hidden;
                    IsEnableShowFile = false;
                    TransferStateChangeHandler(FileTransferState.LocalCanceled);
                }
                else
                {
                    FileTransferIconCancel = RpngResumeTransfer;
                    ToolTipBTCancel = Localization.GetString("TryAgainCommand");
                    CancelCommandType = CommandType.TryAgain;
                    TransferStateChangeHandler(FileTransferState.RemouteCanceled);
                }
                ProgressBarValue = 0;
            };

            // When called off the UI thread, the action is handed to WindowsInvoker. The return
            // keeps it from also running on the current thread.
            if (WindowsInvoker.InvokeRequired())
            {
                WindowsInvoker.Invoke(action);
                return;
            }
            action();
        }

        private void TransferStateChangeHandler(FileTransferState state)
        {
            if (TransferStateChange != null)
            {
                TransferStateChange.Invoke(state);
            }
        }

        private void StateDone()
        {
            // Calling OnProgress(1) sets the bar to 100. That sets the loaded status and, for an
            // incoming file, makes the cancel button an OpenFile command.
            OnProgress(1);
            if (LoadFileComplited != null)
            {
                LoadFileComplited();
            }
            if (_fileTransfer.TransferDirectionType == FileTransferType.Outgoing)
            {
                // An outgoing secure send leaves an encrypted temporary copy behind, and that copy
                // is removed here once it has been sent.
                if (_path.Contains(REncrypted))
                {
                    DeleteFile(_path);
                }
                VisibilityCancel = Visibility.Hidden;
            }

            // Events are subscribed before the decrypt starts, so a completion raised during that
            // call still reaches this item.
            if (_fileTransfer.TransferDirectionType == FileTransferType.Incoming && IsSecurity && _path.EndsWith(REncrypted))
            {
                SubscribeCryptWorker();
                OnOpenFileTransferDecrypt();
            }
            // Runs for every completed transfer. For decrypted files it runs a second time from
            // CryptWorkerFileCryptedDone.
            FileTransferDone();
        }

        /// <summary>
        /// Turns the cancel button into an open-file button and reports Done to listeners.
        /// </summary>
        private void FileTransferDone()
        {
            FileTransferIconCancel = RpngOpenFile;
            CancelCommandType = CommandType.OpenFile;

            // Send event that transfrer is done
            TransferStateChangeHandler(FileTransferState.Done);
        }

        /// <summary>
        /// CryptWorker's events are static, so every subscribed item receives each result. That is
        /// why both handlers unsubscribe on their first call.
        /// </summary>
        private void SubscribeCryptWorker()
        {
            CryptWorker.FileCryptedDone += CryptWorkerFileCryptedDone;
            CryptWorker.FileCryptedError += CryptWorkerFileCryptedError;
        }

        private void UnsubscribeCryptWorker()
        {
            CryptWorker.FileCryptedDone -= CryptWorkerFileCryptedDone;
            CryptWorker.FileCryptedError -= CryptWorkerFileCryptedError;
        }

        /// <summary>
        /// Deletes the encrypted file and raises CryptedTransferComplete. It then derives the plain
        /// path, for example "report.pdf.encrypted" becomes "report.pdf", and offers to open it.
        /// Note that Replace removes every occurrence of the suffix, not only the one at the end.
        /// </summary>
        private void CryptWorkerFileCryptedDone(object sender, EventArgs e)
        {
            UnsubscribeCryptWorker();
            DeleteFile(_path);
            FileTransferDone();
            CryptedTransferComplete(_fileTransfer);
            var decryptedPath = _path.Replace(REncrypted, string.Empty);
            var answer = MessageBox.Show(Path.GetFileName(decryptedPath), Localization.GetString("HL_OpenFileMenu"), MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (answer == MessageBoxResult.Yes)
            {
                Process.Start(decryptedPath);
            }
        }

        /// <summary>
        /// The handler expects the failing Exception itself to be passed as sender. It unsubscribes
        /// first, then shows the exception message.
        /// </summary>
        private void CryptWorkerFileCryptedError(object sender, EventArgs e)
        {
            var exception = sender as Exception;
            UnsubscribeCryptWorker();
            MessageBox.Show(exception.Message, string.Empty, MessageBoxButton.OK, MessageBoxImage.Exclamation);
        }

        private void OnOpenFileTransferDecrypt()
        {
            _secureFileTransferViewModel = new SecureFileTransferViewModel();
            _secureFileTransferViewModel.OpenFileTransferDecrypt(_cryptProvider, _path);
        }

        /// <summary>
        /// Sets the tooltips and command types for the transfer direction, refreshes the status
        /// text, and then reports Transferring.
        /// </summary>
        private void StateAccept()
        {
            Action action = () =>
            {
                CreateControl(_fileTransfer.TransferDirectionType);
                UpdateFileTransferSatus();
                TransferStateChangeHandler(FileTransferState.Transferring);
            };

            if (WindowsInvoker.InvokeRequired())
            {
                WindowsInvoker.Invoke(action);
                return;
            }
            action();
        }

        private void UpdateFileTransferSatus()
        {
            FileTransferStatus = GetStatus();
        }

        /// <summary>
        /// Shows the remote-pause status and reports Pause, even though the key that triggers it is
        /// RemotePause.
        /// </summary>
        private void StateRemotePause()
        {
            Action action = () =>
            {
                UpdateFileTransferSatus();
                TransferStateChangeHandler(FileTransferState.Pause);
            };

            if (WindowsInvoker.InvokeRequired())
            {
                WindowsInvoker.Invoke(action);
                return;
            }
            action();
            
        }

        /// <summary>
        /// An error uses the cancel layout. GetStatus still shows the transfer's ErrorReason as the
        /// status text, in the shared warning colour.
        /// </summary>
        private void StateError()
        {
            Action action = StateCancel;

            if (WindowsInvoker.InvokeRequired())
            {
                WindowsInvoker.Invoke(action);
                return;
            }
            action();
            
        }

        /// <summary>
        /// Init events from _fileTransfer
        /// </summary>
        private void Init()
        {
            // With no transfer, no events are subscribed and the UI is left at its defaults.
            if (_fileTransfer == null)
            {
                return;
            }
            _fileTransfer.OnProgress += OnProgress;
            _fileTransfer.OnStateChanged += OnStateChanged;
            _fileTransfer.FileNameChanged += FileTransferFileNameChanged;
            _fileTransfer.FileSizeChanged += FileTransfer_FileSizeChanged;
            _fileTransfer.FileLocationChanged += FileTransfer_FileLocationChanged;

            // Sets the initial UI. The status that StateAccept produces is then replaced by the
            // "sending" text from DefaultState, and Transferring is reported again.
            InitPathFileTransfers();
            StateAccept();
            SetBuddyText();
            FileTransferStatus = DefaultState();
            SetSizeText();
            TransferStateChangeHandler(FileTransferState.Transferring);
        }

        /// <summary>
        /// A location change re-reads both the name and the path.
        /// </summary>
        void FileTransfer_FileLocationChanged(object sender, string arg)
        {
            InitPathFileTransfers();
        }

        private void SetSizeText()
        {
            SizeText = _fileTransfer.FileSize.ToString();
        }

        void FileTransfer_FileSizeChanged(object sender, FileSize arg)
        {
            SetSizeText();
        }

        /// <summary>
        /// The format string comes from the localisation table, chosen by direction, with the
        /// display name as its only argument.
        /// </summary>
        private void SetBuddyText()
        {
            BuddyText = string.Format(_fileTransfer.TransferDirectionType == FileTransferType.Incoming
                ? Localization.GetString("BuddyFrom")
                : Localization.GetString("HL_To"), _fileTransfer.DisplayName);
        }

        void FileTransferFileNameChanged(object sender, string arg)
        {
            InitPathFileTransfers();
        }

        /// <summary>
        /// Copies the name and location from the transfer. OnProgress calls this on every tick, so
        /// _path follows the file on disk before Done and any command use it.
        /// </summary>
        private void InitPathFileTransfers()
        {
            FileName = _fileTransfer.FileName;
            _path = _fileTransfer.FileLocation;
        }

        /// <summary>
        /// Call when event _fileTransfer.OnStateChanged - FileTransferState changed
        /// </summary>
        /// <param name="sender">FileTransfer passed</param>
        /// <param name="e">FileTransferState passed</param>
        private void OnStateChanged(object sender, EventArgs e)
        {
            // Reads the state from the transfer rather than from the event arguments. After the
            // mapped handler runs, extra button fixes are applied below. For example, an incoming
            // transfer entering Transferring first gets CancelRemote from CreateControl and then
            // CancelLocal here.
            var state = _fileTransfer.CurrentState;
            if (_dictionaryFileTransferHandlers.ContainsKey(state))
            {
                var handler = _dictionaryFileTransferHandlers[state];
                handler();

                if (state == FileTransferState.Transferring)
                {
                    CancelCommandType = CommandType.CancelLocal;
                    TransferStateChangeHandler(FileTransferState.Transferring);
                    FileTransferIconCancel = RpngStop;
                }
                // The cancel button is already hidden by StateCancel for incoming transfers, so
                // this only changes the stored command.
                if (_fileTransfer.TransferDirectionType == FileTransferType.Incoming && state == FileTransferState.LocalCanceled)
                {
                    CancelCommandType = CommandType.CancelRemote;
                }
                // Repeats the retry setup that StateCancel already applies to outgoing transfers.
                if (_fileTransfer.TransferDirectionType == FileTransferType.Outgoing && state == FileTransferState.RemouteCanceled)
                {
                    CancelCommandType = CommandType.TryAgain;
                    TransferStateChangeHandler(FileTransferState.RemouteCanceled);
                    FileTransferIconCancel = RpngResumeTransfer;
                }
            }
        }

        /// <summary>
        /// Called every time transfer progress value is changed
        /// </summary>
        /// <param name="percent">Value of progress from 0 to 1</param>
        private void OnProgress(double percent)
        {
            // Converts the 0 to 1 fraction to a whole percent by truncation, for example 0.257
            // becomes 25. It also refreshes the path and the remaining-size text.
            Action action = () =>
            {
                InitPathFileTransfers();
                ProgressBarValue = (int)(percent * 100);
                ShowTransferInfo();

                // Only a fraction from 1.0 up to just below 1.01 gives exactly 100; 0.999 gives
                // 99. At 100, an incoming file becomes openable, while an outgoing one has its
                // cancel button disabled.
                if (ProgressBarValue == 100)
                {
                    FileTransferStatus = Localization.GetString("FileTransferLoaded");
                    if (_fileTransfer.TransferDirectionType == FileTransferType.Incoming)
                    {
                        ToolTipBTCancel = Localization.GetString("HL_OpenFileMenu");
                        CancelCommandType = CommandType.OpenFile;
                    }
                    else
                    {
                        IsEnableCancel = false;
                    }
                }
            };

            if (WindowsInvoker.InvokeRequired())
            {
                WindowsInvoker.Invoke(action);
                return;
            }
            action();
        }
        #endregion

        #region Dispose

        /// <summary>
        /// Detaches all five handlers. GetStatus also calls it when the state is Done, so a
        /// finished transfer stops updating this item. Removing a handler that is not attached does
        /// nothing, so repeated calls are harmless.
        /// </summary>
        public void FileTransfer_OnDispose()
        {
            _fileTransfer.OnProgress -= OnProgress;
            _fileTransfer.OnStateChanged -= OnStateChanged;
            _fileTransfer.FileNameChanged -= FileTransferFileNameChanged;
            _fileTransfer.FileSizeChanged -= FileTransfer_FileSizeChanged;
            _fileTransfer.FileLocationChanged -= FileTransfer_FileLocationChanged;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Call it in case we want to change file transfer in thsi control
        /// </summary>
        /// <param name="fileTransfer"></param>
        public void SetFileTransfer(IFileTransfer fileTransfer)
        {
            // Detaches from the old transfer before the swap, so its events no longer reach this
            // item. Init then subscribes to the new one. The handler map, crypt provider, icons
            // and auto-remove flag are not recomputed.
            FileTransfer_OnDispose();
            _fileTransfer = fileTransfer;
            Init();
            StatusTextColor = Brushes.Black;
        }

        /// <summary>
        /// Show value if transfer is finished or not
        /// </summary>
        /// <returns>True - file transfer has ended</returns>
        public bool IsFinish()
        {
            // A null transfer counts as finished. Transferring and RemotePause count as
            // unfinished.
            return (_fileTransfer == null ||
                   _fileTransfer.CurrentState == FileTransferState.RemouteCanceled ||
                   _fileTransfer.CurrentState == FileTransferState.LocalCanceled ||
                   _fileTransfer.CurrentState == FileTransferState.Done ||
                   _fileTransfer.CurrentState == FileTransferState.Error);
        }

        /// <summary>
        /// Call to break file transfering
        /// </summary>
        public void Cancel()
        {
            if (_fileTransfer != null)
            {
                _fileTransfer.Cancel();
            }
        }
        #endregion

        #region Private method 
        /// <summary>
        /// Show brief descriptin of FileTransfer state
        /// </summary>
        /// <returns>Text for status shown to user</returns>
        private string GetStatus()
        {
            // Besides returning text, this sets StatusTextColor for most states, and for Done it
            // unsubscribes from the transfer. In Transferring, the returned "sending" text is
            // overwritten by the remaining-size text that ShowTransferInfo sets. Any state not
            // listed returns an empty string.
            var status = string.Empty;

            if (_fileTransfer == null)
            {
                return status;
            }
            switch (_fileTransfer.CurrentState)
            {
                case FileTransferState.Done:
                    FileTransfer_OnDispose();
                    StatusTextColor = new SolidColorBrush(Color.FromRgb(0x00, 0x00, 0x00));
                    status = Localization.GetString("FileTransferDone");
                    break;
                case FileTransferState.Error:
                    // This warning colour is shared by the error state and both cancel states.
                    StatusTextColor = new SolidColorBrush(Color.FromRgb(0xE4, 0x77, 0x47));
                    status = _fileTransfer.ErrorReason;
                    break;
                case FileTransferState.RemotePause:
                    StatusTextColor = new SolidColorBrush(Color.FromRgb(0x00, 0x00, 0x00));
                    status = string.Format(Localization.GetString("FileTransferRPause"), _fileTransfer.DisplayName); 
                    break;
                case FileTransferState.Transferring:
                    VisibilityCancel = Visibility.Visible;
                    status = DefaultState(); 
                    ShowTransferInfo();
                    break;
                case FileTransferState.RemouteCanceled:
                    StatusTextColor = new SolidColorBrush(Color.FromRgb(0xE4, 0x77, 0x47));
                    status = Localization.GetString("FileTransferRCancel");
                    break;
                case FileTransferState.LocalCanceled:
                    // Builds the text as three space-separated parts: the localised label, the
                    // display name and the localised cancel word.
                    status = string.Format("{0} {1} {2}", Localization.GetString("FileTransfer"), _fileTransfer.DisplayName, Localization.GetString("Cancel"));
                    StatusTextColor = new SolidColorBrush(Color.FromRgb(0xE4, 0x77, 0x47));
                    break;
            }
            return status;
        }

        /// <summary>
        /// Resets the status colour to black and returns the "sending" text. Callers store the text
        /// themselves.
        /// </summary>
        private string DefaultState()
        {
            StatusTextColor = new SolidColorBrush(Color.FromRgb(0x00, 0x00, 0x00));
            return Localization.GetString("FileTransferSending");
        }

        /// <summary>
        /// Show toolTips with info about transfer
        /// </summary>
        private void ShowTransferInfo()
        {
            // Finished states are skipped so that their final status text is not overwritten.
            // Otherwise the status becomes the remaining size followed by the localised word for
            // "left".
            Action action = () =>
            {
                if (_fileTransfer == null || _fileTransfer.CurrentState == FileTransferState.Done ||
                    _fileTransfer.CurrentState == FileTransferState.RemouteCanceled ||
                    _fileTransfer.CurrentState == FileTransferState.LocalCanceled ||
                    _fileTransfer.CurrentState == FileTransferState.Error)
                {
                    return;
                }
                FileTransferStatus = string.Format("{0} {1}", _fileTransfer.FileSizeRemaining, Localization.GetString("LeftLowerRegister"));
            };
                

            if (WindowsInvoker.InvokeRequired())
            {
                WindowsInvoker.Invoke(action);
                return;
            }
            action();
        }

        /// <summary>
        /// Show description of FileTransfer
        /// </summary>
        /// <param name="type">FileTrasfer type</param>
        private void CreateControl(FileTransferType type)
        {
            // Both directions make the show button open the folder. Only the cancel command
            // differs: incoming uses CancelRemote and outgoing uses CancelLocal.
            ToolTipBTCancel = Localization.GetString("Cancel");
            switch (type)
            {
                case FileTransferType.Incoming:
                    ToolTipBTShowFile = Localization.GetString("OpenFolderWithFile");
                    ShowFileCommandType = CommandType.OpenFolder;
                    CancelCommandType = CommandType.CancelRemote;
                    break;
                case FileTransferType.Outgoing:
                    ToolTipBTShowFile = Localization.GetString("HL_OpenFileMenu");
                    ShowFileCommandType = CommandType.OpenFolder;
                    CancelCommandType = CommandType.CancelLocal;
                    break;
            }
            
        }

        /// <summary>
        /// Deletes whatever file _path currently points to. Errors are logged, not rethrown.
        /// CancelRemote uses it to remove a partly received file.
        /// </summary>
        private void DeleteFile()
        {
            try
            {
                if (File.Exists(_path))
                {
                    File.Delete(_path);
                }
            }
            catch (Exception exception)
            {
                RLogger.Log(LogLevel.Error, exception);
            }
        }

        /// <summary>
        /// Same as DeleteFile(), but for a given path; StateDone and the decrypt handler use it.
        /// </summary>
        private void DeleteFile(string path)
        {
            try
            {
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
            }
            catch (Exception exception)
            {
                RLogger.Log(LogLevel.Error, exception);
            }
        }
        #endregion

        #region Commands
        
        public enum CommandType
        {
            CancelRemote,
            CancelLocal,
            OpenFile,
            OpenFolder,
            TryAgain
        }

        /// <summary>
        /// Runs the action for a command type. The button click methods pass the stored types, but
        /// other code can call this directly.
        /// </summary>
        public void ExecuteCommand(CommandType type)
        {
            switch (type)

            {
                case CommandType.CancelRemote:
                    if (_fileTransfer == null)
                    {
                        return;
                    }
                    // Cancels the transfer and deletes the file at _path. CancelLocal only cancels
                    // and keeps the file.
                    _fileTransfer.Cancel();
                    DeleteFile();
                    break;

                case CommandType.CancelLocal:
                    if (_fileTransfer == null)
                    {
                        return;
                    }
                    _fileTransfer.Cancel();
                    break;
                    
                case CommandType.OpenFile:
                    try
                    {
                        // Opens the file with its associated program. A Win32Exception, such as
                        // when no program is associated with the file type, is shown to the user;
                        // other errors are only logged.
                        Process.Start(_path);
                    }
                    catch (Win32Exception exception)
                    {
                        MessageBox.Show(Localization.GetString("FileTransferNoProg"));
                        RLogger.Log(LogLevel.Error, exception);
                    }
                    catch (Exception exception)
                    {
                        RLogger.Log(LogLevel.Error, exception);
                    }
                    break;

                case CommandType.OpenFolder:
                    try
                    {
                        // Collapses doubled backslashes, for example "C:\\dir\\a.txt" becomes
                        // "C:\dir\a.txt". Explorer's /select option then opens the folder with the
                        // file highlighted. The cleaned value is kept in _path.
                        _path = _path.Replace("\\\\", "\\");
                        Process.Start("explorer.exe", $"/select, \"{_path}\"");
                    }
                    catch (Exception exception)
                    {
                        RLogger.Log(LogLevel.Error, exception);
                    }
                    break;
                case CommandType.TryAgain:
                    try
                    {
                        // Errors during the resend are logged so that the button click does not
                        // throw.
                        TryAgain();
                    }
                    catch (Exception exception)
                    {
                        RLogger.Log(LogLevel.Error, exception);
                    }
                    break;
            }
        }

        /// <summary>Sends the file of a cancelled outgoing transfer again, in the chat with the same contact.</summary>
        private void TryAgain()
        {
            // Looks up the chat by the full contact id, unlike InitCryptProvider, which cuts it at
            // the first dot. If no chat is found, nothing is sent. The file is sent from the
            // transfer's current location together with the profile's Dropbox folder setting.
            var chat = ChatController.Instance.GetChat(_fileTransfer.Buddy);
            if (chat != null && chat.Chat != null)
            {
                CommunicationProviders.FileTransfer.FileTransferManager.Instance.SendFile(chat.Chat, _fileTransfer.FileLocation,
                    GUI.Infrastructure.GwtalkProfile.Instance.Profile.App.DropboxFolder, false);
            }
        }

        #endregion
    }
}
