using System.Collections.Generic;
using System.Linq;
using GUI.WPF.Settings.Enums;
using GUI.WPF.Settings.Infrastructure.Protocols;
using GUI.WPF.Settings.ViewModel.Accounts;
using GarviDex;
using GarviDex.Objects;

namespace GUI.WPF.Settings.Infrastructure.Builders
{
	public class SalesForceBuilder : AccountBuilder
	{
		#region ctors

		/// <summary>
		/// Initializes a new instance of the <see cref="SalesForceBuilder"/> class.
		/// </summary>
		/// <param name="profiler">The profiler.</param>
		/// <param name="accountController">The account controller.</param>
		public SalesForceBuilder(TorbeLioManager profiler, AccountController accountController)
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

			foreach (var sfa in Profile.SalesForceList)
			{
				var sfAccount = new SalesForceAccount(sfa, AccountController.Accounts);
				accounts.Add(sfAccount);
			}
			return accounts;
		}

		/// <summary>
		/// Gets the type of im accounts.
		/// </summary>
		/// <returns></returns>
		public override ProtocolItem[] GetProtocols()
		{
			return new[] {new ProtocolItem(new SalesForceAccount(AccountController.Accounts))};
		}

		/// <summary>
		/// Saves the accounts to profile.
		/// </summary>
		/// <param name="dataSetting"></param>
		public override void SaveAccounts(SettingData dataSetting)
		{
			var newSfAccounts = AccountController.Accounts.OfType<SalesForceAccount>().ToList();

			SalesForceAccount sfAccount = newSfAccounts.FirstOrDefault();
			if (sfAccount != null)
			{
				dataSetting.IsNeedReconnectSalesForce = sfAccount.IsChanged;
			}
			else
			{
				dataSetting.IsNeedReconnectSalesForce = !(Profile.SalesForceList.Count == newSfAccounts.Count);
			}

			Profile.SalesForceList.Clear();

			foreach (SalesForceAccount sf in newSfAccounts)
			{
				sf.SaveProfile();
				var profileSf = sf.GetProfileAccount as TorbeLioSalesForce;
				if (profileSf != null)
				{
					Profile.SalesForceList.Add(profileSf);
				}
			}
		}


		#endregion Public members
	}
}
