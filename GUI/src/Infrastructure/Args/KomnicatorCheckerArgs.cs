using System;
using System.ComponentModel;
using GUI.Enums;

namespace GUI.Infrastructure.Args
{
    /// <summary>
    /// Container for komnicator state and old state
    /// </summary>
    public class KomnicatorCheckerArgs : EventArgs
    {
        #region Constructor

        public KomnicatorCheckerArgs(EnuSignInResult state, EnuSignInResult oldState)
        {
            this.State = state;
            this.OldSate = oldState;
        }
        #endregion

        #region Public properties

        /// <summary>
        /// current state
        /// </summary>
        public EnuSignInResult State { get; private set; }

        /// <summary>
        /// old state
        /// </summary>
        public EnuSignInResult OldSate { get; private set; } 
        #endregion
    }
}
