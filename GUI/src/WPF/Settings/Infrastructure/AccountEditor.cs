using System;
using GUI.WPF.Settings.Checks;
using GUI.WPF.Settings.Interface;
using GUI.WPF.Settings.ViewModel.Accounts;
using System.Windows.Controls;
using GUI.WPF.Settings.View;

namespace GUI.WPF.Settings.Infrastructure
{
    public class AccountEditor : IPresenterEdit
    {
        #region Fields

        private AccountController _accountController;
        private IPresenter _presenter;
        private bool _edit;
        private IWindowAccounntEdditController _windowsController;

        #endregion

        #region Properties

        public UserControl Presenter
        {
            get { return _presenter.Presenter; }
        }

        #endregion

        #region Constructors

        public AccountEditor(IPresenter presenter, AccountController accountController, IWindowAccounntEdditController windowsController, bool edit)
        {
            _presenter = presenter;
            _accountController = accountController;
            _edit = edit;
            _windowsController = windowsController;
            _presenter.Reset();
        }

        #endregion

        #region Public

        /// <summary>
        /// Trying apply account settings
        /// </summary>
        /// <returns></returns>
        public bool TryApply(out string error)
        {
            bool isApplyed = false;

            if (_edit)
            {
                isApplyed = EditAccount(out error);
            }
            else
            {
                isApplyed = AddAccount(out error);
            }
            IsApplied = isApplyed;
            return isApplyed;
        }

        #endregion

        #region Private

        private bool EditAccount(out string error)
        {
            bool canSave = false;
            error = string.Empty;
            if (_presenter.Save())
            {
                CheckerResult result = _presenter.CanEdit();
                canSave = result.Success;
                error = result.Error;
                if (!canSave)
                {
                    _presenter.Reset();
                }
                else
                {
                    _presenter.UpdateOldValues();
                }
            }

            return canSave;
        }

        private bool AddAccount(out string error)
        {
            error = string.Empty;
            bool canSave = false;
            if (_presenter.Save())
            {
                CheckerResult result = _presenter.CanAdd();
                canSave = result.Success;
                error = result.Error;
                if (!canSave)
                {
                    _presenter.Reset();
                }
                else
                {
                    _presenter.UpdateOldValues();
                    _accountController.AddAccount(_presenter.Account);
                }
            }
            return canSave;
        }

        #endregion

        public event EventHandler ValideChanged
        {
            add{ _presenter.ValideChanged += value;}
            remove{ _presenter.ValideChanged -= value; }
        }

        public bool IsValid
        {
            get { return _presenter.IsValid; }
        }

        public IWindowAccounntEdditController WindowsController
        {
            get
            {
                return _windowsController;
            }
        }

        public bool IsApplied
        {
            get;
            private set;
        }
    }
}
