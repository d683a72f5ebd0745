namespace QualeZa.Concrete
{
    using QualeZa.Abstract;
    using QualeZa.Args;

    using NLog;
    using ralrelix.eu.datacontract._2014._04._22.ServiceFault;
    using System;
    using System.ServiceModel;
    using System.ServiceModel.Security;
    public class CloudLicense
    {
        private const string _serviceUrl = "net.tcp://services11.licensing.example/LicenseManager.svc";
        private const string _certificateName = "services11.licensing.example";

        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();

        public event EventHandler<LicenseCheckerArgs> LicenseRespounce;

        protected ILicenseManager _client;

        public CloudLicense()
        {
            var binding = new NetTcpBinding();
            binding.Security.Transport.ClientCredentialType = TcpClientCredentialType.Certificate;

            var dnsIdentity = new DnsEndpointIdentity(_certificateName);
            var endpointAddress = new EndpointAddress(new Uri(_serviceUrl), dnsIdentity);
            var client = new LicenseManagerClient(binding, endpointAddress);

            client.ClientCredentials.ClientCertificate.Certificate = CertificateContainer.LoadCert();

            client.ChannelFactory.Credentials.ServiceCertificate.Authentication.CertificateValidationMode = X509CertificateValidationMode.None;
            client.ChannelFactory.Credentials.ServiceCertificate.Authentication.RevocationMode = System.Security.Cryptography.X509Certificates.X509RevocationMode.NoCheck;

            _client = client;
        }

        public CloudLicense(ILicenseManager licenseService)
        {
            _client = licenseService;
        }

        public void CheckLicenseAsync(string user, string password)
        {
            try
            {
                _client.BeginAuthenticate(user, password, new AsyncCallback(NotificationCallBack), null);
            }
            catch(Exception e)
            {
                RLogger.Log(LogLevel.Info, e.Message);
            }
        }
        private void NotificationCallBack(IAsyncResult result)
        {
            var isAuthenticated = false;
            try
            {
                isAuthenticated = _client.EndAuthenticate(result);
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
                this.LicenseRespounceErrorHandler("UnknownError");
            }
            if (isAuthenticated)
            {
                _client.BeginLicenseKey(new AsyncCallback(LiceseCallBack), null);
            }
            else
            {
                this.LicenseRespounceErrorHandler("NotAutenticated");
                RLogger.Log(LogLevel.Info, "LICENSE: NOT AUTENTICATED");
            }

        }
        private void LiceseCallBack(IAsyncResult result)
        {
            try
            {
                var license = _client.EndLicenseKey(result);
                this.LicenseRespounceHandler(license.Key, license.Id);
            }
            catch(FaultException<ServiceFault> ex)
            {
                var error = string.Format("{0}: {1}", ex.Detail.Operation, ex.Detail.Message);
                RLogger.Log(LogLevel.Info, error);
                this.LicenseRespounceErrorHandler(error);
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
                this.LicenseRespounceErrorHandler("UnknownError");
            }
        }
        private void LicenseRespounceHandler(byte[] key, Guid guid)
        {
            var newResponse = this.LicenseRespounce;
            if (newResponse != null)
            {
                newResponse(this, new LicenseCheckerArgs(key, guid));
            }
        }
        private void LicenseRespounceErrorHandler(string error)
        {
            var newResponse = this.LicenseRespounce;
            if (newResponse != null)
            {
                newResponse(this, new LicenseCheckerArgs(true, error));
            }
        }
    }
}
