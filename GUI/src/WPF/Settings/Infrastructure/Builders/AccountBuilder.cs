using System;
using System.Reflection;
using GarviDex;
using GUI.WPF.Settings.Infrastructure.Protocols;
using GUI.WPF.Settings.ViewModel.Accounts;
using System.Collections.Generic;
using System.Linq;

namespace GUI.WPF.Settings.Infrastructure.Builders
{
    [Obfuscation(Exclude = true)]
    public abstract class AccountBuilder
    {
        #region Constructor
        public AccountBuilder(TorbeLioManager profile, AccountController accountController)
        {
            if (profile == null)
            {
                throw new ArgumentNullException("profile");
            }
            if (accountController == null)
            {
                throw new ArgumentNullException("accountController");
            }
            this.Profile = profile;
            this.AccountController = accountController;
        } 
        #endregion

        #region Properties
        protected TorbeLioManager Profile { get; private set; }

        public AccountController AccountController { get; private set; }
        #endregion

        #region Methods
        /// <summary>
        /// Build Accounts from source of saving acconts.
        /// </summary>
        /// <returns> 
        /// Enumerable of Account.
        /// </returns>
        public abstract IEnumerable<AbstractAccount> BuildAccount();

        /// <summary>
        /// Gets available procotols by plugin and Profile
        /// </summary>
        /// <returns>
        /// Array of protocol
        /// </returns>
        public abstract ProtocolItem[] GetProtocols();

        /// <summary>
        /// Save Account
        /// </summary>
        /// <param name="dataSetting">
        /// Data setting
        /// </param>
        public abstract void SaveAccounts(SettingData dataSetting);
        #endregion
    }
}
