/*
 * Code-behind for the incoming-file window: the left mouse button drags it, and
 * ICloseRequestWindow exposes Close and DialogResult so the view model can close it without
 * holding a Window.
 */
using System.Windows;
using System.Windows.Input;
using GUI.WPF.FileTransferReceive.ViewModel;
using GUI.WPF.Interfaces;

namespace GUI.WPF.FileTransferReceive.View {
	public partial class FileTransferReceiveView : Window, ICloseRequestWindow {
		public FileTransferReceiveView() {
			InitializeComponent();
		}

		private void Window_MouseDown( object sender, MouseButtonEventArgs e ) {
			if (e.ChangedButton == MouseButton.Left) {
				DragMove();
			}
		}

		/// <summary>
		/// Closing by any route runs the view model's Close, which cancels a transfer that was
		/// never accepted; the handler then unhooks itself.
		/// </summary>
		private void Window_Closed( object sender, System.EventArgs e ) {
			FileTransferReceiveViewModel viewModel = (FileTransferReceiveViewModel)DataContext;
			viewModel.Close();
			Closed -= Window_Closed;
		}

		void ICloseRequestWindow.Close() {
			Close();
		}

		bool? ICloseRequestWindow.DialogResult {
			get {
				return DialogResult;
			}
			set {
				DialogResult = value;
			}
		}
	}
}
