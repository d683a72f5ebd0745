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

        public Builder(TorbeLioManager profiler)
        {
            _profiler = profiler;
            _accountController = new AccountController();
            _accountsBuilder.Add(new KomnicatorBuilder(profiler, _accountController));
            _accountsBuilder.Add(new SipBuilder(profiler, _accountController));
            _accountsBuilder.Add(new IMBuilder(profiler, _accountController));
            _accountsBuilder.Add(new SkypeBuilder(profiler, _accountController));
            _accountsBuilder.Add(new LyncBuilder(profiler, _accountController));
            _accountsBuilder.Add(new AIMBuilder(profiler, _accountController));
            _accountsBuilder.Add(new ICQBuilder(profiler, _accountController));
            _accountsBuilder.Add(new GroupWiseBuilder(profiler, _accountController));
            _accountsBuilder.Add(new MsExchangeBuilder(profiler, _accountController));
            _accountsBuilder.Add(new SalesForceBuilder(profiler, _accountController));
            _accountsBuilder.Add(new FacebookAccountBuilder(profiler, _accountController));
            _accountsBuilder.Add(new TwitterBuilder(profiler, _accountController));
            _accountsBuilder.Add(new LinkedInAccountBuilder(profiler, _accountController));
            _accountsBuilder.Add(new GoogleTimeLineBuilder(profiler, _accountController));
            _accountsBuilder.Add(new DropBoxBuilder(profiler, _accountController));
            Init();
        }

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
