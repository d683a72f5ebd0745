/*
 * Holds the localized captions for the receive window's save button, save-as button and title.
 * Each is looked up once when the model is built, so the view model, which only reads them, keeps
 * the text of the language current at that moment.
 */
using Locale;

namespace GUI.WPF.FileTransferReceive.Model {
	internal class FileTransferReceiveModel {
		private string _saveText;
		private string _saveAsText;
		private string _titleText;

		public string SaveText {
			get { return _saveText; }
			set { _saveText = value; }
		}

		public string SaveAsText {
			get { return _saveAsText; }
			set { _saveAsText = value; }
		}

		public string TitleText {
			get { return _titleText; }
			set { _titleText = value; }
		}

		public FileTransferReceiveModel() {
			_saveText = Localization.GetString( "FileTransfer_Save" );
			_saveAsText = Localization.GetString( "FileTransfer_SaveAs" );
			_titleText = Localization.GetString( "Label_ReceivingFile" );
		}
	}
}
