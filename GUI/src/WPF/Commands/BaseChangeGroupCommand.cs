/*
 * Shared flow for creating or renaming a contact group. The command parameter is taken as the
 * name, and blank names or names already in storage are rejected with a message. Only a new
 * trimmed name reaches the subclass's MakeChangesInDb.
 */
using Localization = Locale.Localization;
using System;
using System.Windows;
using System.Windows.Input;
using DataStore.Operations;
using Locale;
using NLog;

namespace GUI.WPF.Commands
{
	/// <summary>
	/// Базовый класс для команд переименования и создания новой группы кнтактов, 
    /// содержит общую реализацию для создания новой и переименования существующей группы
	/// </summary>
	public abstract class BaseChangeGroupCommand : ICommand
	{
		protected static readonly ContactListMethods RStorage;

		static BaseChangeGroupCommand()
		{
			RStorage = ContactListMethods.Instance;
		}

		#region ICommand Members

		public bool CanExecute( object parameter ) { return true; }
		public event EventHandler CanExecuteChanged = ( sender, e ) => { };


		public void Execute( object parameter )
		{
			var newName = parameter as string;
			// A null or non-string parameter becomes null here; a name of only spaces, such as
			// three spaces, trims to empty and is rejected too.
			if (string.IsNullOrEmpty(newName) || string.IsNullOrEmpty(newName.Trim()))
			{
				MessageBox.Show(Localization.GetString("EmptyCategoryErrorMessage"),"", MessageBoxButton.OK, MessageBoxImage.Exclamation);
				return;
			}
			var trimmedName = newName.Trim();
			bool isExist = RStorage.IsCategoryExist(trimmedName);
			if( !isExist )
			{
				MakeChangesInDb(trimmedName);
			}
			else
			{
                MessageBox.Show(Localization.GetString("ExistCategoryErrorMessage"),"", MessageBoxButton.OK, MessageBoxImage.Exclamation);
			}
		}

		#endregion

		protected abstract void MakeChangesInDb( string newGroupName );
	}
}
