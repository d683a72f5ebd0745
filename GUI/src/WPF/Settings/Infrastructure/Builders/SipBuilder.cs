using System.Collections.Generic;
using System.Linq;
using GUI.WPF.Settings.Enums;
using GUI.WPF.Settings.Infrastructure.Protocols;
using GUI.WPF.Settings.ViewModel.Accounts;
using GarviDex;
using GarviDex.Objects;

namespace GUI.WPF.Settings.Infrastructure.Builders
{
	public class SipBuilder : AccountBuilder
	{
		#region ctors

		/// <summary>
		/// Initializes a new instance of the <see cref="SipBuilder"/> class.
		/// </summary>
		/// <param name="profiler">The profiler.</param>
		/// <param name="accountController">The account controller.</param>
		public SipBuilder(TorbeLioManager profiler, AccountController accountController)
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

			foreach (var sip in Profile.Sip)
			{
				var sipAccount = new SipAccount(sip, AccountController.Accounts);
				accounts.Add(sipAccount);
			}

			return accounts;
		}

		/// <summary>
		/// Gets the type of im accounts.
		/// </summary>
		/// <returns></returns>
		public override ProtocolItem[] GetProtocols()
		{
			return new[] {new ProtocolItem(new SipAccount(AccountController.Accounts))};
		}


		public override void SaveAccounts(SettingData dataSetting)
		{
			dataSetting.ChangedSipAccounts = new List<TorbeLioSip>();

			List<SipAccount> sipAccounts = AccountController.Accounts.OfType<SipAccount>().ToList();
			List<TorbeLioSip> profileSips = Profile.Sip;

			if (sipAccounts.Count != profileSips.Count)
			{
				SetChangedAccounts(dataSetting, sipAccounts);

				if (!dataSetting.IsNeedReconnectSip)
				{
					dataSetting.IsNeedReconnectSip = true;
				}
			}
			else
			{
                SetChangedAccounts(dataSetting, sipAccounts);
			}

			Profile.Sip.Clear();

			foreach (SipAccount account in sipAccounts)
			{
				account.SaveProfile();
				var profileAccount = account.GetProfileAccount as TorbeLioSip;
				if (profileAccount != null)
				{
					Profile.Sip.Add(profileAccount);
				}
			}

			SetDefaultAccount();
		}

		private static void SetChangedAccounts(SettingData dataSetting,IEnumerable<SipAccount> accounts )
        {
            foreach (SipAccount account in accounts)
            {
                if (account.IsChanged)
                {
                    dataSetting.IsNeedReconnectSip = true;
                    account.SaveProfile();
                    var profileAccount = account.GetProfileAccount as TorbeLioSip;
                    if (profileAccount != null)
                    {
                        dataSetting.ChangedSipAccounts.Add(profileAccount);
                    }
                }
            }
        }
		private void SetDefaultAccount()
		{
			var defSip = Profile.Sip.FirstOrDefault(account => account.IsDefault);
			if (defSip == null)
			{
				var sip = Profile.Sip.FirstOrDefault();
				if (sip != null)
				{
					sip.IsDefault = true;
				}
			}
		}
		#endregion Public members
	}
}
