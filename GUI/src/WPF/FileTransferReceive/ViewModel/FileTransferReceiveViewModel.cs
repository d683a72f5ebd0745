/*
 * Drives the dialog shown when a file is offered: it prepares the caption texts, then waits for
 * the user to pick Save, Save As or Cancel through the three commands. Save writes to the default
 * folder, falls back to My Documents when that folder is missing, and numbers the name when the
 * file exists. Save As asks for a path and checks free space. An accepted save ends in
 * RequestAccept and marks the request accepted, so the later Close, also run when the window
 * closes, does not cancel it.
 */
using Localization = Locale.Localization;
using System;
using System.IO;
using System.Security.Principal;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Input;
using CommunicationProviders.Interfaces;
using GUI.WPF.FileTransferReceive.Commands;
using GUI.WPF.FileTransferReceive.Model;
using GUI.WPF.Interfaces;
using PelnoTro.UI.Control;
using GUI.WPF.ViewModel;
using Locale;
using NLog;
using ElleLia.Common;
using ContactListControls.Utils;
using MessageBox = System.Windows.MessageBox;

namespace GUI.WPF.FileTransferReceive.ViewModel {
	internal class FileTransferReceiveViewModel : ViewModelBase {

		private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();
		private string _path;
		private readonly string _fileName;
		private string _defaultPath;
		private string _directoryPath;
		/// <summary>
		/// Set once the transfer has been accepted; Close cancels the transfer only while this is
		/// false, and FileAcceptResult reports it.
		/// </summary>
		private bool _requestOk;
		private ICloseRequestWindow _iFileTransferClose;

		private FileTransferReceiveModel _model;

		private string _fileTransferIcon = null;

		public string FileTransferIcon {
			get {
				return _fileTransferIcon;
			}
			set {
				_fileTransferIcon = value;
				OnPropertyChanged( "FileTransferIcon" );
			}
		}

		string _buddyText;
		public string BuddyText {
			get { return _buddyText; }
			set { _buddyText = value; OnPropertyChanged( "BuddyText" ); }
		}
		string _sizeText;
		public string SizeText {
			get { return _sizeText; }
			set { _sizeText = value; OnPropertyChanged( "SizeText" ); }
		}

		private readonly IRequestFileTransfer _fileTransfer;

		public string FileName {
			get { return _fileName; }
		}

		public string SaveText {
			get { return _model.SaveText; }
		}

		public string SaveAsText {
			get { return _model.SaveAsText; }
		}

		public string TitleText {
			get { return _model.TitleText; }
		}

		private ICommand _cancelCommand;
		public ICommand CancelCommand {
			get { return _cancelCommand; }
			set { _cancelCommand = value; }
		}

		private ICommand _saveCommand;
		public ICommand SaveCommand {
			get { return _saveCommand; }
			set { _saveCommand = value; }
		}

		private ICommand _saveAsCommand;
		public ICommand SaveAsCommand {
			get { return _saveAsCommand; }
			set { _saveAsCommand = value;}
		}

		/// <summary>
		/// _fileName must be set before SetFilePath, because SetFilePath combines it with the
		/// folder to build _defaultPath.
		/// </summary>
		public FileTransferReceiveViewModel( IRequestFileTransfer fileTransfer, string defaultPath, ICloseRequestWindow iFileTransferClose ) {
			_fileTransfer = fileTransfer;
			_fileName = Path.GetFileName( fileTransfer.FileName );
			SetFilePath( defaultPath );
			_iFileTransferClose = iFileTransferClose;
			_fileTransferIcon = IconUtility.GetFileTransferImageString(_fileTransfer.BuddyType,true);
			fileTransfer.SendChatMessage();
			_model = new FileTransferReceiveModel();
			CancelCommand = new CancelCommand(this);
			SaveCommand = new SaveCommand( this );
			SaveAsCommand = new SaveAsCommand(this);
			TextInit();
		}

		private void SetFilePath(string directoryPath){
			_directoryPath = directoryPath;
			_defaultPath = Path.Combine( directoryPath, _fileName );
		}

		private void TextInit() {
			// Writes the backing fields directly and raises no PropertyChanged, which works only
			// because this runs from the constructor before any binding reads them; Size is shown
			// as the raw number.
			_sizeText = _fileTransfer.Size.ToString();
			_buddyText = Localization.GetString("Label_From") + ": " + _fileTransfer.DisplayName;
		}

		private void RequestCnacel() {
			if (_fileTransfer != null){
				_fileTransfer.RequestCancel();
			}
		}

		/// <summary>
		/// Runs from the cancel command and from the window's Closed handler; a transfer not yet
		/// accepted is cancelled before the window is closed.
		/// </summary>
		public void Close() {
			if (!_requestOk) {
				RequestCnacel();
			}
			_iFileTransferClose.Close();
		}

		/// <summary>
		/// Avoids a doubled dot: "report." with "pdf" gives "report.pdf", and "report" with "pdf"
		/// also gives "report.pdf".
		/// </summary>
		private string AddExtension( string path, string extension ) {
			string newPath = path;
			if (path.EndsWith( "." )) {
				newPath = path + extension;
			} else {
				newPath = string.Format("{0}.{1}",path,extension);
			}
			return newPath;
		}

		/// <summary>
		/// Fails when the target drive's free space is below the transfer size, or when resolving
		/// the folder or drive throws; the exception message then becomes the error text shown to
		/// the user.
		/// </summary>
		private bool CheckCanSaveFile( string path, out string error ) {
			bool result = true;
			error = string.Empty;
			try{
				DirectoryInfo di = new DirectoryInfo( Path.GetDirectoryName( path ) );
				DriveInfo diskInfo = new DriveInfo( di.FullName );
				if (diskInfo.TotalFreeSpace < _fileTransfer.Size) {
					result = false;
					error = string.Format(Localization.GetString("FileTransfer_ErrorFreeSpaceText"),diskInfo.Name);
				}
			} catch ( Exception ex ) {
				RLogger.Log( LogLevel.Error, ex );
				result = false;
				error = ex.Message;
			}
			return result;
		}

		/// <summary>
		/// Keeps the extension the user typed, otherwise appends the offered file's extension: with
		/// an offered "a.txt", a typed "notes" becomes "notes.txt" while "notes.doc" stays as is.
		/// </summary>
		private string GetCoorectPathForSave( string pathSeveFile ) {
			string path = pathSeveFile;
			string extension = Path.GetExtension( _defaultPath );
			if(extension.StartsWith(".")){
				extension = extension.Remove(0,1);
			}
			if (string.IsNullOrEmpty( Path.GetExtension( pathSeveFile ) )) {
				path = AddExtension( path, extension );
			}
			return path;
		}

		/// <summary>
		/// Asks for confirmation, then lets the user pick a path. The window closes only after the
		/// file is accepted, so a free-space failure leaves it open for another try; exceptions are
		/// logged and swallowed.
		/// </summary>
		public void SavingAs() {
			if (MessageBox.Show( Localization.GetString( "FileTransfer_IncomingFileTransfer" ), "",
				MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.Yes ) == MessageBoxResult.Yes) {
				try {
					string error = string.Empty;
					SaveFileDialog sfd = new SaveFileDialog();
					sfd.RestoreDirectory = true;
					sfd.Filter = string.Format("{0} (*)|*",Localization.GetString("FileTransfer_AllFiles"));
					// Appending to the dialog's empty FileName pre-fills it with the offered name.
					sfd.FileName += _fileName;
					DialogResult result = sfd.ShowDialog();
					if (result == DialogResult.OK) {
						_path = GetCoorectPathForSave(sfd.FileName);
						if (CheckCanSaveFile( _path, out error )) {
							AcceptIncomingFile( _path );
							_iFileTransferClose.Close();
						} else {
							MessageBox.Show( error, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error );
						}
					}
				} catch (Exception exc) {
					RLogger.Log( LogLevel.Error, exc );
				}
			}
		}

		public string GetPath {
			get {
				return _path;
			}
		}

		/// <summary>
		/// When the path is taken, returns true with a free numbered name: "a.txt" becomes "a
		/// (1).txt", then "a (2).txt", and so on. If names (1) through (1000) are all taken it
		/// returns false with an empty path; a free path comes back unchanged with false.
		/// </summary>
		private bool CreatePath( string path, out string newPath ) {
			bool result = false;
			if (File.Exists( path )) {
				result = true;
				string extension = Path.GetExtension( path );
				string tempPath = Path.Combine( Path.GetDirectoryName( path ), Path.GetFileNameWithoutExtension( path ) );
				int i = 1;
				newPath = string.Format("{0} ({1}){2}",tempPath,i,extension);
				while (File.Exists( newPath ) && (i <= 1000)) {
					i++;
					newPath = string.Format("{0} ({1}){2}", tempPath, i, extension);
				}
				if (i > 1000) {
					newPath = string.Empty;
					result = false;
				}
			} else {
				newPath = path;
			}
			return result;
		}

		/// <summary>
		/// Checks write access to the file's folder for the current Windows user and shows an error
		/// naming the folder when it is denied; callers abort on false.
		/// </summary>
		private bool IsAccess( string path ) {
			bool result = false;
			WindowsIdentity identity = WindowsIdentity.GetCurrent();
			ApplicationFolders.FolderAccess access = ApplicationFolders.GetFolderAccess( identity, Path.GetDirectoryName( path ) );
			if (!access.CanWrite) {
				string message = string.Format("{0} .{1} ",Localization.GetString("FileTransfer_ErrorAccesForFile"),Path.GetDirectoryName( path ));
				MessageBox.Show(message, Localization.GetString("FileTransfer_AddAccess"),MessageBoxButton.OK,MessageBoxImage.Error);
			} else {
				result = true;
			}
			return result;
		}

		/// <summary>
		/// An existing default file gets a numbered name, which is checked for write access. A
		/// missing default folder is replaced by My Documents with a warning before the access
		/// check.
		/// </summary>
		public void Saving() {
			if (MessageBox.Show( Localization.GetString( "FileTransfer_IncomingFileTransfer" ), "",
				MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.Yes ) == MessageBoxResult.Yes) {
				try {
					if (File.Exists( _defaultPath )) {
						string newPath;
						if (CreatePath(_defaultPath, out newPath)) {
							if (IsAccess(newPath)) {
								_defaultPath = newPath;
							} else {
								return;
							}
						} else {
							// With an empty path the accept below is skipped, but the window still
							// closes and its Closed handler then cancels the transfer, since
							// nothing was accepted.
							_defaultPath = string.Empty;
						}
					} else {
						string newPath = _directoryPath;
						if (!Directory.Exists( newPath )) {
							newPath = Environment.GetFolderPath( Environment.SpecialFolder.MyDocuments );
							string error = string.Format("{0} {1} {0} {2}.", _directoryPath,Environment.NewLine,newPath);
							SetFilePath(newPath);
							RLogger.Log(LogLevel.Warn,newPath);
							MessageBox.Show( error, "", MessageBoxButton.OK, MessageBoxImage.Warning );
						}
						// _defaultPath was rebuilt by SetFilePath if the fallback folder was
						// taken, so the check targets the folder actually used.
						if (!IsAccess(_defaultPath)) {
							return;
						}
					}
					if (!string.IsNullOrEmpty( _defaultPath )) {
						AcceptIncomingFile( _defaultPath );
					}
				} catch (Exception exc) {
					RLogger.Log( LogLevel.Error, exc );
					// Any failure clears the path, so GetPath, set just below, reports an empty
					// path after the window closes.
					_defaultPath = string.Empty;
				}
				_path = _defaultPath;
				_iFileTransferClose.Close();
			}
		}

		/// <summary>
		/// Marks the request accepted before asking the transfer to deliver to the path, so the
		/// window close that follows does not cancel it.
		/// </summary>
		private void AcceptIncomingFile( string path ) {
			_requestOk = true;
			if (_fileTransfer != null) {
				_fileTransfer.RequestAccept( path );
			}
		}

		public bool FileAcceptResult {
			get {
				return _requestOk;
			}
		}
	}
}
