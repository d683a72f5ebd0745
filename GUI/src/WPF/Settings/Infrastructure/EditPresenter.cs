using GUI.WPF.Settings.View;
using GUI.WPF.Settings.ViewModel;
using GUI.WPF.Settings.ViewModel.Accounts;
using Locale;

namespace GUI.WPF.Settings.Infrastructure
{
	/// <summary>
	/// Provides logic to edit the accounts settings
	/// </summary>
	public class EditPresenter
	{
		private AccountController _accountController;

		/// <summary>
		/// Initializes a new instance of the <see cref="EditPresenter"/> class.
		/// </summary>
		/// <param name="controller">The controller.</param>
		public EditPresenter(AccountController controller)
		{
			_accountController = controller;
		}

		/// <summary>
		/// Edits account, by the specified account.
		/// </summary>
		/// <param name="account">The account.</param>
		public void EditAccount(AbstractAccount account)
		{
			AccountEdit editControl = new AccountEdit();
			editControl.Title = Localization.GetString("ACCOUNTS_EDIT_SLASH_ADD_NEW_EDIT");
			AccountEditViewModel editViewModel = new AccountEditViewModel(_accountController,editControl, true);
			editViewModel.EditAccount(account);
			editControl.DataContext = editViewModel;
			editControl.ShowDialog();
		}

		/// <summary>
		/// Adds the account.
		/// </summary>
		public void AddAccount()
		{
			AccountEdit editControl = new AccountEdit();
			editControl.Title = Localization.GetString("ACCOUNTS_ADD_NEW_ACCOUNT");
			AccountEditViewModel editViewModel = new AccountEditViewModel(_accountController,editControl, false);
			editControl.DataContext = editViewModel;
			editControl.ShowDialog();
		}
	}
}
