/*
 * Wraps a recording action as a WPF command: each execution calls the IRec once, nothing happens
 * if it is null, and disposal drops all CanExecuteChanged subscribers.
 */
using System;
using System.Windows.Input;

namespace GUI.WPF.Calls.Commands
{
	public class RecCommand : ICommand, IDisposable
	{
		private global::GUI.Calls.Factory.IRec _rec;

		public RecCommand(global::GUI.Calls.Factory.IRec recCommand)
		{
			_rec = recCommand;
		}

		public bool CanExecute(object parameter){ return true; }

		public event EventHandler CanExecuteChanged = (sender, e) => { };

		public void Execute(object parameter)
		{
			if(_rec != null)
				_rec.Execute();
		}

		public void Dispose()
		{
			CanExecuteChanged = null;
		}
	}
}
