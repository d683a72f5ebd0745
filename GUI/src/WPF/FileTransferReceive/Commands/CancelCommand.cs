/*
 * Binds a cancel button to FileTransferReceiveViewModel.Close, which cancels the offered file
 * unless it was already accepted and then closes the window; the command can always run.
 */
using System;
using System.Windows.Input;
using GUI.WPF.FileTransferReceive.ViewModel;

namespace GUI.WPF.FileTransferReceive.Commands {
	internal class CancelCommand : ICommand {
		private readonly FileTransferReceiveViewModel _viewModel;
		public CancelCommand( FileTransferReceiveViewModel viewmodel ) {
			_viewModel = viewmodel;
		}
		public bool CanExecute( object parameter ) {
			return true;
		}
		public event EventHandler CanExecuteChanged = delegate {
		};
		public void Execute( object parameter ) {
			_viewModel.Close();
		}
	}
}
