/*
 * Sends statistics to a REST service as JSON POST requests through RestSharp. Each call returns at
 * once and reports through the caller's callback. The service URL comes from the
 * StatisticServiceUrl setting and is split into scheme, host, port and path during static
 * initialization. Each public method builds a new client on the bare host address, applies the
 * proxy from the current GwtalkProfile, and posts to an endpoint joined onto the configured base
 * path, reading the reply as TokenKeeper.
 */
using System;
using NLog;
using RestSharp;
using ElleLia.Common;

namespace GUI.Infrastructure.SystemStatistic
{
    /// <summary>
    /// Manager for work with statistic service (encapsulate logic for create and send data to service)
    /// </summary>
    public static class StatisticServiceManager
    {
        #region Inner Memebers

        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// The per-request timeout, in milliseconds (30 seconds), is applied to all three requests.
        /// </summary>
        private static int RRequesrTimeout = 30000;
        // The service's address is the client's setting StatisticServiceUrl.
        private static readonly Uri RStatisticServiceUrl = new Uri(GUI.Properties.Settings.Default.StatisticServiceUrl);
        private static readonly string RSchemaStatisticService = RStatisticServiceUrl.Scheme;
        private static readonly string RHostStatisticServise = RStatisticServiceUrl.Host;
        private static readonly int RPortStatisticService = RStatisticServiceUrl.Port;
        /// <summary>
        /// Trailing slashes are trimmed so the join in GetProperlyEndpoint leaves a single
        /// separator.
        /// </summary>
        private static readonly string RPathStatisticServise = RStatisticServiceUrl.AbsolutePath.TrimEnd('/');
        private static readonly string REndpointGetToken = "v1/Token/GetToken";
        private static readonly string REndpointPostSignal = "v1/Token/PostTokenSignal";
        private static readonly string REndpointActiveAccounts = "v1/Accounts/GetCountActiveAccountsByProtocol";
        /// <summary>
        /// This is the host-only address with an empty path, used as the client's base URL;
        /// GetProperlyEndpoint supplies the path of each request.
        /// </summary>
        private static readonly UriBuilder RCurrentServiceAdress;


        #endregion

        /// <summary>
        /// The static constructor runs after the field initializers, so the parsed URL parts are
        /// already set. An invalid setting makes the Uri constructor throw, and the type then fails
        /// to initialize.
        /// </summary>
        static StatisticServiceManager()
        {
            RCurrentServiceAdress = new UriBuilder(RSchemaStatisticService, RHostStatisticServise,
                RPortStatisticService, string.Empty);
        } 

        #region Private

        private static Uri GetProperlyEndpoint(string endPoint)
        {
            // For example, a base path "/stats/" trimmed to "/stats" gives
            // "/stats/v1/Token/GetToken", and a root path "/" trimmed to empty gives
            // "/v1/Token/GetToken".
            var uriBuilder = new UriBuilder(RSchemaStatisticService, RHostStatisticServise, RPortStatisticService, string.Format("{0}/{1}", RPathStatisticServise, endPoint));
            return uriBuilder.Uri;
        }

        private static RestClient GetStatisticServiceClient()
        {
            // The proxy is rebuilt from the current profile on every call, so a proxy change
            // applies to the next request; the profile must already be loaded.
            var proxy = GarviDex.Common.ApplicationProxy.CreateProxy(GwtalkProfile.Instance.Profile.Proxy);
            var client = new RestClient(RCurrentServiceAdress.Uri);
            // A null proxy leaves the client's default proxy setting in place.
            if (proxy != null)
            {
                client.Proxy = proxy;
            }

            return client;
        }

        #endregion

        #region Public Method
        /// <summary>
        /// Get current token as async task from statistic service 
        /// </summary>
        /// <param name="credentials"></param>
        /// <param name="ReceiveTokenCallback"></param>
        public static void GetAsyncCurrentToken(Credentials credentials, Action<IRestResponse<TokenKeeper>, RestRequestAsyncHandle> ReceiveTokenCallback)
        {
            var client = GetStatisticServiceClient();
            if (client != null)
            {
                var request = new RestRequest(GetProperlyEndpoint(REndpointGetToken), Method.POST);
                request.RequestFormat = DataFormat.Json;
                request.Timeout = RRequesrTimeout;
                // RequestFormat is set before AddBody because AddBody chooses the serializer from
                // it at the time of the call.
                request.AddBody(credentials);
                // The call returns without waiting. Failures and timeouts reach the callback
                // through the response status and are not thrown here.
                client.ExecuteAsync<TokenKeeper>(request, ReceiveTokenCallback);
            }
        }

        /// <summary>
        /// Asynchronously send copntainer with token data 
        /// </summary>
        /// <param name="tokenData"></param>
        /// <param name="ReceiveSignalResultCallback"></param>
        public static void SendAsyncTokenSignal(SignalDataEnvelop tokenData,
            Action<IRestResponse<TokenKeeper>, RestRequestAsyncHandle> ReceiveSignalResultCallback)
        {
            var client = GetStatisticServiceClient();
            if (client != null)
            {
                var request = new RestRequest(GetProperlyEndpoint(REndpointPostSignal), Method.POST);
                request.RequestFormat = DataFormat.Json;
                request.Timeout = RRequesrTimeout;
                // The envelope is serialized as JSON with the same timeout as the token request.
                request.AddBody(tokenData);
                client.ExecuteAsync<TokenKeeper>(request, ReceiveSignalResultCallback);
            }
        }

        /// <summary>
        /// Asynchronously send container wist wata for active accounts
        /// </summary>
        /// <param name="accounts"></param>
        /// <param name="ReceiveSignalResultCallback"></param>
        public static void SendAsyncActiveAccounts(ActiveAccounts accounts,
            Action<IRestResponse<TokenKeeper>, RestRequestAsyncHandle> ReceiveSignalResultCallback)
        {
            var client = GetStatisticServiceClient();
            if (client != null)
            {
                var request = new RestRequest(GetProperlyEndpoint(REndpointActiveAccounts), Method.POST);
                request.RequestFormat = DataFormat.Json;
                request.Timeout = RRequesrTimeout;
                // Token and the Protocols set are serialized together, with one element per
                // distinct protocol name.
                request.AddBody(accounts);
                client.ExecuteAsync<TokenKeeper>(request, ReceiveSignalResultCallback);
            }
        }
        #endregion
    }
}
