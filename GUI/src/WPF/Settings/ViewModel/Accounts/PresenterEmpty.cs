using System;
using System.Windows.Controls;
using GUI.WPF.Settings.Checks;
using GUI.WPF.Settings.Interface;

namespace GUI.WPF.Settings.ViewModel.Accounts
{
    /// <summary>
    /// Special class as stub for empty account instance. It's for blocking permition of account creating if it is not allowed
    /// </summary>
    public class PresenterEmpty : IPresenter
    {
        /// <summary>
        /// Show error massage about why account not allowed to create
        /// </summary>
        public UserControl Presenter
        {
            get { return new EmptyAccountUserControl(); }
        }

        /// <summary>
        /// Always not valide
        /// </summary>
        public bool IsValid { get { return false; } }
        /// <summary>
        /// Always false
        /// </summary>
        /// <returns></returns>
        public bool Save()
        {
            return false;
        }

        public void Reset()
        {
        }

        /// <summary>
        /// Empty here
        /// </summary>
        public void UpdateOldValues()
        {
        }

        /// <summary>
        /// Empty here
        /// </summary>
        /// <returns></returns>
        public CheckerResult CanEdit()
        {
            return new CheckerResult(false, string.Empty);
        }

        /// <summary>
        /// Empty here
        /// </summary>
        /// <returns></returns>
        public CheckerResult CanAdd()
        {
            return new CheckerResult(false, string.Empty);
        }

        /// <summary>
        /// Create Account 
        /// </summary>
        public AbstractAccount Account
        {
            get { return new AccountEmpty(); }
        }

        /// <summary>
        /// Empty here. Never use it.
        /// </summary>
        public event EventHandler ValideChanged;
    }
}
