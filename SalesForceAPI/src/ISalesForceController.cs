using System;
using System.Net;

using ElleLia.Abstract;
using DataSynchronization.Delegates;
using SalesForceAPI.EventArguments;

namespace SalesForceAPI
{
    public interface ISalesForceController : IDisposable, IExternalContactProvider
    {
        /// <summary>
        /// Состояние подключения.
        /// </summary>
        bool Connected { get; }

        /// <summary>
        /// Событие подключения/отключения Subscribe instance.
        /// </summary>
        event EventHandler<SalesForceConnectEventArgs> ConnectEvent;

        /// <summary>
        /// метод авторизации пользователя
        /// </summary>
        /// <param name="username">Имя пользователя</param>
        /// <param name="password">Пароль</param>
        /// <param name="securityToken">Секретный код</param>
        /// <param name="proxy">Прокси сервер, если есть</param>
        void Login(string username, string password, string securityToken, IWebProxy proxy);

        /// <summary>
        /// Метод для повторной авторизации в случае обрыва соединения
        /// Применятся в случае если необходимо сохранить информацию о вызове
        /// </summary>
        void Relogin();

        /// <summary>
        /// Метод для отключения от SalesForce сервера
        /// </summary>
        void Logout();

        /// <summary>
        /// Метод проверки соединения по которому проходит обмен информацией до Salesforce сервера
        /// </summary>
        /// <param name="resultMessage">сообщение которое пришло с сервера</param>
        bool Ping(out string resultMessage);

        /// <summary>
        /// Когда закончен процесс синхронизации звонков
        /// </summary>
        event EventHandler OnCallSynchronizationCompleted;

        /// <summary>
        /// Событие происходит в случае синхронизации звонков
        /// </summary>
        event EventHandler<ElleLia.SoapEngine.EventHandlers.ExternalSynchArgs> OnCallSynchronized;

        /// <summary>
        /// Когда закончен процесс синхронизации смсок
        /// </summary>
        event EventHandler OnSmsSynchronizationCompleted;

        /// <summary>
        /// Событие происходит в случае синхронизации смс
        /// </summary>
        event EventHandler<ElleLia.SoapEngine.EventHandlers.ExternalSynchArgs> OnSmsSynchronized;

        /// <summary>
        /// Когда закончен процесс синхронизации мгновенных сообщений
        /// </summary>
        event EventHandler OnImSynchronizationCompleted;

        /// <summary>
        /// Событие происходит в случае синхронизации мгновенных сообщений
        /// </summary>
        event EventHandler<ElleLia.SoapEngine.EventHandlers.ExternalSynchArgs> OnImSynchronized;

        void PutCallToSalesForce(object sender, SalesForceSynchCallsArgs args);

        void PutSmsToSalesForce(object sender, SalesForceSmsSynchArgs args);

        void PutImToSalesForce(object sender, SalesForceImSynchArgs args);
    }
}
