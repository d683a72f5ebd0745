/*
 * Adapts the transfer view model's Close method to WPF's ICommand so a button can bind to it; it
 * can always run and never raises CanExecuteChanged.
 */
using System;
using System.Windows.Input;
using GUI.WPF.FileTransfer.ViewModel;

namespace GUI.WPF.FileTransfer.Commands {
	internal class CloseCommand : ICommand {
		private readonly FileTransferingViewModel _viewModel;
		public CloseCommand( FileTransferingViewModel viewmodel ) {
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
