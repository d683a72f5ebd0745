using System.Collections.Generic;
using System.ComponentModel;
using GUI.Enums;

namespace GUI.Infrastructure.SystemStatistic
{
    /// <summary>
    /// Container for data about active accounts
    /// </summary>
    public class ActiveAccounts : BaseStatistic
    {
        #region Contrsuctor

        public ActiveAccounts(string token) : base(token)
        {
            Protocols = new HashSet<Protocol>();
        } 
        #endregion

        #region Public Properties

        /// <summary>
        /// List of protocols with count of active accounts
        /// </summary>
        public HashSet<Protocol> Protocols { get; private set; }
        #endregion
    }
}
