using System;
using System.Collections.Generic;
using GarviDex;
using GUI.WPF.Settings.ViewModel.Accounts;
using GUI.WPF.Settings.Infrastructure.Protocols;

namespace GUI.WPF.Settings.Infrastructure.Builders
{
    /// <summary>
    /// Объект отвечает за получение аккаунтов и списка протоколов. Так же занимается сохранением аккаунтов.
    /// </summary>
    public class Builder : IDisposable
    {
        #region Fields

        private List<AccountBuilder> _accountsBuilder = new List<AccountBuilder>();
        private AccountController _accountController;
        private TorbeLioManager _profiler;

        #endregion

        #region Properties
        
        /// <summary>
        /// Получить контроллер с настройками аккаунтов
        /// </summary>
        public AccountController AccountController
        {
            get { return _accountController; }
        }

        #endregion

        #region Public

        /// <summary>
        /// Сохраняет аккаунты
        /// </summary>
        public void SaveAccount(SettingData settingData)
        {
            foreach (var item in _accountsBuilder)
            {
                item.SaveAccounts(settingData);
            }
        }

        #endregion

        #region Private

        /// <summary>
        /// Заполняет списки аккаунтов и протоколов для работы
        /// </summary>
        private void Init()
        {
            foreach (var item in _accountsBuilder)
            {
                _accountController.AddRangeAccounts(item.BuildAccount());
                _accountController.AddRangeProtocols(item.GetProtocols());
            }
        }

        #endregion
        
        #region Dispose 

        public void Dispose()
        {
            _accountController.Dispose();
        }

        #endregion
    }
}
