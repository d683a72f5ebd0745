using System.Collections.Generic;
using System.Linq;
using GUI.WPF.Settings.Enums;
using GUI.WPF.Settings.Infrastructure.Protocols;
using GUI.WPF.Settings.ViewModel.Accounts;
using GarviDex;
using GarviDex.Objects;

namespace GUI.WPF.Settings.Infrastructure.Builders
{
	public class SkypeBuilder : AccountBuilder
	{
		#region ctors

		/// <summary>
		/// Initializes a new instance of the <see cref="SkypeBuilder"/> class.
		/// </summary>
		/// <param name="profiler">The profiler.</param>
		/// <param name="accountController">The account controller.</param>
		public SkypeBuilder(TorbeLioManager profiler, AccountController accountController)
			: base(profiler, accountController)
		{
		}

		#endregion ctors

		#region Public members

		/// <summary>
		/// Builds the account.
		/// </summary>
		/// <returns></returns>
		public override IEnumerable<AbstractAccount> BuildAccount()
		{
			List<AbstractAccount> accounts = new List<AbstractAccount>();

			foreach (var skype in Profile.SkypeAccounts)
			{
				var skypeAccount = new SkypeAccount(skype, AccountController.Accounts);
				accounts.Add(skypeAccount);
			}
			return accounts;
		}

		/// <summary>
		/// Gets the type of im accounts.
		/// </summary>
		/// <returns></returns>
		public override ProtocolItem[] GetProtocols()
		{
			return new[] {new ProtocolItem(new SkypeAccount(AccountController.Accounts))};
		}

	    public override void SaveAccounts(SettingData dataSetting)
	    {
			var newSkypeAccounts = AccountController.Accounts.OfType<SkypeAccount>().ToList();
			List<TorbeLioSkype> profileSkypeAccounts = Profile.SkypeAccounts;

			if (newSkypeAccounts.Count != profileSkypeAccounts.Count)
			{
				dataSetting.IsNeedReconnectSkype = true;
			}
			else  // Check for changed accounts
			{
				foreach (SkypeAccount skypeAccount in newSkypeAccounts)
				{
					if (skypeAccount.IsChanged)
					{
						dataSetting.IsNeedReconnectSkype = true;
						break;
					}
				}
			}
		    Profile.SkypeAccounts.Clear();

			foreach (SkypeAccount account in newSkypeAccounts)
			{
				account.SaveProfile();
				var profileAccount = account.GetProfileAccount as TorbeLioSkype;
				if (profileAccount != null)
				{
					Profile.SkypeAccounts.Add(profileAccount);
				}
			}
		}
		#endregion Public members
	}
}
