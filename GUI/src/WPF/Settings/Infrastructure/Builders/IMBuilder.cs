using System.Collections.Generic;
using System.Linq;
using GUI.WPF.Settings.Commands;
using GUI.WPF.Settings.Enums;
using GUI.WPF.Settings.Infrastructure.Protocols;
using GUI.WPF.Settings.ViewModel.Accounts;
using NLog;
using GarviDex;
using GarviDex.Objects;

namespace GUI.WPF.Settings.Infrastructure.Builders
{
	public class IMBuilder : AccountBuilder
	{
		#region Private members

		private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();

		#endregion Private members

		#region ctors

		/// <summary>
		/// Initializes a new instance of the <see cref="IMBuilder"/> class.
		/// </summary>
		/// <param name="profiler">The profiler.</param>
		/// <param name="accountController">The account controller.</param>
		public IMBuilder(TorbeLioManager profiler, AccountController accountController) : base(profiler, accountController)
		{ }

		#endregion ctors

		#region Overriden members

		/// <summary>
		/// Builds the account.
		/// </summary>
		/// <returns></returns>
		public override IEnumerable<AbstractAccount> BuildAccount()
		{
			List<AbstractAccount> accounts = new List<AbstractAccount>();
			EditPresenter editAccountPresenter = new EditPresenter(AccountController);
			foreach (var account in Profile.NovellAccounts)
			{
				var novell = new NovellAccount(account, AccountController.Accounts);
				novell.EditCommand = new EditAccountCommand(editAccountPresenter, novell);
				accounts.Add(novell);
			}

			if (Profile.IM != null && !string.IsNullOrEmpty(Profile.IM.UserID))
			{
				var xmpp = new XmppAccount(Profile.IM, AccountController.Accounts);
				xmpp.EditCommand = new EditAccountCommand(editAccountPresenter, xmpp);
				accounts.Add(xmpp);
			}

			foreach (var account in Profile.ImList)
			{
				var xmpp = new XmppAccount(account, AccountController.Accounts);
				xmpp.EditCommand = new EditAccountCommand(editAccountPresenter, xmpp);
				accounts.Add(xmpp);
			}

			return accounts;
		}



		/// <summary>
		/// Gets the type of im accounts.
		/// </summary>
		/// <returns></returns>
		public override ProtocolItem[] GetProtocols()
		{
			return new[]
			           {
			               new ProtocolItem(new NovellAccount(AccountController.Accounts)),
			               new ProtocolItem(new XmppAccount(AccountController.Accounts)),
			               new ProtocolItem(new XmppAccount(AccountController.Accounts, XmppSubAccount.GTalk)), //GTalk
			           };
		}



		/// <summary>
		/// Saves the accounts.
		/// </summary>
		public override void SaveAccounts(SettingData dataSetting)
		{
			SaveNovellAccount(dataSetting);
			SaveXMPPAccount(dataSetting);
		}



		#endregion Overriden members

		#region Protected members

		protected void SaveXMPPAccount(SettingData dataSetting)
		{
			#region do

			var xmppAccounts = AccountController.Accounts.OfType<XmppAccount>().ToList();
			IEnumerable<TorbeLioIM> oldxmppAccountsState = Profile.GetIMList();
			List<XmppSubAccount> accountTypesForReconnect = GetTypeOfChangedAccounts(xmppAccounts);

			Profile.IM = new TorbeLioIM();
			Profile.ImList.Clear();
			foreach (var xmppAccount in xmppAccounts)
			{
				xmppAccount.SaveProfile();
				var xmppProfileAccount = xmppAccount.GetProfileAccount as TorbeLioIM;
				if (xmppProfileAccount != null)
				{
					Profile.ImList.Add(xmppProfileAccount);
				}

			}
			IEnumerable<TorbeLioIM> newxmppAccountsState = Profile.GetIMList();
			IEnumerable<TorbeLioIM> firstwise = oldxmppAccountsState.Except(newxmppAccountsState);
			IEnumerable<TorbeLioIM> secondwise = newxmppAccountsState.Except(oldxmppAccountsState);
			IEnumerable<TorbeLioIM> difference = firstwise.Concat(secondwise);
			foreach (var profileIM in difference)
			{
				XmppAccount xmppAccount = new XmppAccount(profileIM, AccountController.Accounts);
				if (!accountTypesForReconnect.Contains(xmppAccount.SubType))
				{
					accountTypesForReconnect.Add(xmppAccount.SubType);
				}
			}
			SetNeedRecconectParameter(dataSetting, accountTypesForReconnect);

			#endregion
		}



		private List<XmppSubAccount> GetTypeOfChangedAccounts(List<XmppAccount> imAccounts)
		{
			List<XmppSubAccount> accountTypesForReconnect= new List<XmppSubAccount>();
			foreach (var account in imAccounts)
			{
			    try
			    {
			        if (account.IsChanged)
			        {
			            accountTypesForReconnect.Add(account.SubType);
			        }
			    }
			    catch (System.Exception exception)
			    {
                    RLogger.Log(LogLevel.Info, "An error occurred when tried to check if account is changes");
                    RLogger.Log(LogLevel.Info, exception);                    
			    }
			}
			return accountTypesForReconnect;
		}


		private void SetNeedRecconectParameter(SettingData dataSetting,
		                                       List<XmppSubAccount> accountsTypesForReconnect)
		{
			foreach (var type in accountsTypesForReconnect)
			{
				switch (type)
				{
					case XmppSubAccount.Generic:
						dataSetting.IsNeedReconnectIM = true;
						break;
					case XmppSubAccount.GTalk:
						dataSetting.IsNeedReconnectGoogleTalk = true;
						break;
				}
			}
		}

		private void SaveNovellAccount(SettingData dataSetting)
		{
			#region do

            List<NovellAccount> novellAccounts = AccountController.Accounts.OfType<NovellAccount>().ToList();
            List<TorbeLioIM> profileNovellAccounts = Profile.NovellAccounts;

			#region Check whether an account removed or added

            if (novellAccounts.Count != profileNovellAccounts.Count)
			{
				dataSetting.IsNeedReconnectNovell = true;
			}
			else  // Check for changed accounts
			{
                foreach (NovellAccount novellAccount in novellAccounts)
				{
					if (novellAccount.IsChanged)
					{
						dataSetting.IsNeedReconnectNovell = true;
						break;
					}
				}
			} 
			#endregion

			Profile.NovellAccounts.Clear();
            foreach (NovellAccount account in novellAccounts)
			{
				 account.SaveProfile();
				var profileAccount = account.GetProfileAccount as TorbeLioIM;
				if (profileAccount != null)
				{
					Profile.NovellAccounts.Add(profileAccount);
				}
			}
			#endregion
		}


		#endregion Protected members
	}
}
