namespace QualeZa.Concrete
{
    using QualeZa.Abstract;

    using NLog;
    using QualeZa.Models;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Net;
    using System.ServiceModel;
    using System.ServiceModel.Security;
    using DataSynchronization.DataTransferObjects;
    using DataSynchronization.Delegates;

    public class HistoryServiceImpl : IHistoryService
    {
        #region Константы
        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();
        #endregion

        #region Поля

        private readonly string _serviceUrl, _certificateName;

        private GwtalkHistoryClient _client;
        private readonly BackgroundWorker _synchWorker;
        private IEnumerable<HistoryItemDto> _history;
        private IEnumerable<Guid> _synchItems;

        #endregion

        #region Свойства

        public string Username { get; set; }

        public string Password { get; set; }

        public string AccountName { get; set; }

        #endregion

        #region Делегаты

        #region OnMessageSynchronized

        /// <summary>Синхронизация сообщений облака.</summary>
        private CloudSynchHandler _onMessageSynchronized;

        public event CloudSynchHandler OnMessageSynchronized
        {
            add { this._onMessageSynchronized += value; }
            remove { this._onMessageSynchronized -= value; }
        }
        #endregion
        #region OnSynchronizationCompleted

        private EventHandler _onSynchronizationCompleted;

        public event EventHandler OnSynchronizationCompleted
        {
            add { this._onSynchronizationCompleted += value; }
            remove { this._onSynchronizationCompleted -= value; }
        }

        #endregion

        #endregion

        #region Конструкторы

        static HistoryServiceImpl()
        {
            ServicePointManager.Expect100Continue = false;
        }

        public HistoryServiceImpl(string serviceUrl, string serviceCertificateName)
        {
            _serviceUrl = serviceUrl;
            _certificateName = serviceCertificateName;
            _synchWorker = new BackgroundWorker();
            _synchWorker.DoWork += SynchMessages;
            _synchWorker.RunWorkerCompleted += MessagesSynchCompleted;
        }
        #endregion
        #region Обработчики событий

        private void MessagesSynchCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            SendSynchronizationCompletedEvent();
            SendMessagesSynchronizedEvent(_synchItems);
        }

        #endregion

        #region Приватные члены

        private void SendMessagesSynchronizedEvent(IEnumerable<Guid> synchItems)
        {
            var newResponse = this._onMessageSynchronized;
            if (newResponse != null)
            {
                newResponse(this, new CloudSyncArgs(synchItems));
            }
        }

        private void SendSynchronizationCompletedEvent()
        {
            var newResponse = this._onSynchronizationCompleted;
            if (newResponse != null)
            {
                newResponse(this, null);
            }
        }

        private void SynchMessages(object sender, DoWorkEventArgs e)
        {
            _synchItems = UploadHistory(_history);
        }

        #endregion

        #region Публичные члены

        public IEnumerable<Guid> UploadHistory(IEnumerable<HistoryItemDto> historyItems)
        {
            var result = new List<Guid>();
            try
            {
                _client = CreateGwtalkHistoryClient();
                if (!Authenticate())
                    return result;

                foreach (var item in historyItems)
                {
                    try
                    {
                        UploadHistoryUnsafe(item);
                        result.Add(item.Id);
                    }
                    catch (Exception ex)
                    {
                        RLogger.Log(LogLevel.Error, ex);
                        RLogger.Log(LogLevel.Error, String.Format("Синхронизация: HistoryId={0}, RimeParty={1}, type={2}", item.HistoryId, item.RemotePartyName, item.EventType));
                    }
                }
                _client.Close();
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
            }
            return result;
        }

        private bool Authenticate()
        {
            return _client.Authenticate(Username, Password);
        }

        public void CloudSynchMessages(object sender, CloudMessageSynchArgs args)
        {
            _history = args.Messages.Select(p => new HistoryItemDto(p, AccountName)).ToList();
            if (_synchWorker != null && !_synchWorker.IsBusy)
            {
                _synchWorker.RunWorkerAsync();
            }
            else
            {
                SendSynchronizationCompletedEvent();
            }
        }
        #endregion

        #region Привватные члены

        private void UploadHistoryUnsafe(HistoryItemDto item)
        {
            switch (item.EventType)
            {
                case EventType.Call:
                    UploadCallEvent(_client, item);
                    break;
                case EventType.Im:
                    UploadImEvent(_client, item);
                    break;
                case EventType.Sms:
                    UploadSmsEvent(_client, item);
                    break;
                default:
                    break;
            }
        }

        private GwtalkHistoryClient CreateGwtalkHistoryClient()
        {
            var binding = new NetTcpBinding();
            binding.Security.Transport.ClientCredentialType = TcpClientCredentialType.Certificate;

            var dnsIdentity = new DnsEndpointIdentity(_certificateName);
            var endpointAddress = new EndpointAddress(new Uri(_serviceUrl), dnsIdentity);
            var client = new GwtalkHistoryClient(binding, endpointAddress);

            client.ClientCredentials.ClientCertificate.Certificate = CertificateContainer.LoadCert();

            client.ChannelFactory.Credentials.ServiceCertificate.Authentication.CertificateValidationMode = X509CertificateValidationMode.ChainTrust;
            client.ChannelFactory.Credentials.ServiceCertificate.Authentication.RevocationMode = System.Security.Cryptography.X509Certificates.X509RevocationMode.NoCheck;
            return client;
        }

        private void UploadCallEvent(GwtalkHistoryClient client, HistoryItemDto item)
        {
            var historyItem = HistoryItemFactory.GetCallHistoryItem(item);
            client.AddCallHistoryItem(historyItem);
        }

        private void UploadImEvent(GwtalkHistoryClient client, HistoryItemDto item)
        {
            var historyItem = HistoryItemFactory.GetImHistoryItem(item);
            client.AddImHistoryItem(historyItem);
        }

        private void UploadSmsEvent(GwtalkHistoryClient client, HistoryItemDto item)
        {
            var historyItem = HistoryItemFactory.GetSmsHistoryItem(item);
            client.AddSmsHistoryItem(historyItem);
        }
        #endregion
    }
}
