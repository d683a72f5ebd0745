/*
 * Lets the user pick a licence file, saves it either for the current user or for all users as a
 * caller-supplied choice decides, and then offers to restart the application. Access-denied errors
 * show a permissions message, and any other failure is only logged.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Input;
using Locale;
using NLog;
using GUI.WPF.StaticTools;
using SkyLock;
using Microsoft.Win32;
using Localization = Locale.Localization;

namespace GUI.WPF.License.Command
{
	/// <summary>
	/// Команда загрузки лицензии
	/// </summary>
	public class LoadLicenseCommand :ICommand
	{
		private static readonly Logger RLogger;

		/// <summary>
		/// Read when the command runs rather than when it is built, so the scope follows the
		/// window's current selection.
		/// </summary>
		private Func<bool> SaveIsLocal;

		static LoadLicenseCommand()
		{
			RLogger = LogManager.GetCurrentClassLogger();
		}

		public LoadLicenseCommand(Func<bool> saveIsLocal)
		{
			SaveIsLocal = saveIsLocal;
		}

		public bool CanExecute(object parameter) { return true; }

		public event EventHandler CanExecuteChanged = (sender, e) => { };
		/// <summary>
		/// Выполняет загрузку лицензии из файла
		/// </summary>
		/// <param name="parameter"></param>
		public void Execute(object parameter)
		{
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.Filter = Localization.GetString("LicenseFileFilter");
			dialog.FilterIndex = 0;
			bool? result = dialog.ShowDialog();
			// A null or false dialog result means the user cancelled, so nothing is saved.
			if(result == true)
			{
				try
				{
					LicenseManager.SaveLicense(SaveIsLocal(), new
						FileInfo(dialog.FileName));
					TryReload();
				}
				catch(UnauthorizedAccessException ex)
				{
					StandartMessageBox.ShowPermissionsDeniedMessage(ex.Message);
				}
				catch(Exception ex)
				{
					RLogger.Log(LogLevel.Error, ex);
				}
			}
		}
		private void TryReload()
		{
			if(StandartMessageBox.RestartProgrammMessage() == MessageBoxResult.OK)
			{
				ElleLia.GUI.MainApplication.RestartApplication();
			}
		}
	}
}
