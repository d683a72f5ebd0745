using System.Collections.Generic;
using System.Linq;
using GUI.WPF.Settings.Enums;
using GUI.WPF.Settings.Infrastructure.Protocols;
using GUI.WPF.Settings.ViewModel.Accounts;
using GarviDex;
using GarviDex.Objects;

namespace GUI.WPF.Settings.Infrastructure.Builders
{
	public class TwitterBuilder : AccountBuilder
	{
		#region ctors

		/// <summary>
		/// Initializes a new instance of the <see cref="TwitterBuilder"/> class.
		/// </summary>
		/// <param name="profiler">The profiler.</param>
		/// <param name="accountController">The account controller.</param>
		public TwitterBuilder(TorbeLioManager profiler, AccountController accountController)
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
			foreach (var twitter in Profile.TwitterTokens)
			{
				var twitterAccount = new TwitterAccount(twitter, AccountController.Accounts);
				accounts.Add(twitterAccount);
			}
			return accounts;
		}

		/// <summary>
		/// Gets the type of im accounts.
		/// </summary>
		/// <returns></returns>
		public override ProtocolItem[] GetProtocols()
		{
			return new[] {new ProtocolItem(new TwitterAccount(AccountController.Accounts))};
		}

	    public override void SaveAccounts(SettingData dataSetting)
	    {
			var newTwitterAccounts = AccountController.Accounts.OfType<TwitterAccount>().ToList();
			List<TorbeLioTwitter> profileTwitterAccounts = Profile.TwitterTokens;

			if (newTwitterAccounts.Count != profileTwitterAccounts.Count)
			{
				dataSetting.IsNeedReconnectTwitter = true;
			}
			else  // Check for changed accounts
			{
				foreach (TwitterAccount twitterAccount in newTwitterAccounts)
				{
					if (twitterAccount.IsChanged)
					{
						dataSetting.IsNeedReconnectTwitter = true;
						break;
					}
				}
			}

		    Profile.TwitterTokens.Clear();

			foreach (TwitterAccount account in newTwitterAccounts)
			{
				account.SaveProfile();
				var profileAccount = account.GetProfileAccount as TorbeLioTwitter;
				if (profileAccount != null)
				{
					Profile.TwitterTokens.Add(profileAccount);
				}
			}
		}
		#endregion Public members
	}
}
