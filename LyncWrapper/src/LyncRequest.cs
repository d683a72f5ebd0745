/*
 * Sends REST requests to the account's server, either synchronously or through an AsyncWorker, and
 * attaches the current web ticket as a header to each request. Both paths retry once after a 401
 * with a newly created ticket. They then check the final response against a set of allowed status
 * codes and turn failures into exceptions. The asynchronous path can also switch the account from
 * the internal to the external domain after a connection failure and resend there, and async
 * callers get results wrapped in LyncRequestCallBack instead of thrown.
 */
using Newtonsoft.Json;
using NLog;
using LyncWrapper.Args;
using LyncWrapper.Enums;
using LyncWrapper.Interfaces;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using LyncWrapper.WebTicket;

namespace LyncWrapper
{
	public class LyncRequest
	{
		public const string RWebTicketHeader = "X-MS-WebTicket";

		private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();

		/// <summary>
		/// Allowed statuses for synchronous MakeRequest, starting as only OK. The exposed property
		/// returns this same instance, so adding codes through it widens what MakeRequest accepts.
		/// </summary>
		public HashSet<HttpStatusCode> AllowableStatuses { get { return _allowableStatuses; } }
		protected HashSet<HttpStatusCode> _allowableStatuses = new HashSet<HttpStatusCode>();

		private IAccountInfo _accountInfo;
		protected WebTicketService _webTicketService;
		private AsyncWorker _asyncWorker;

		/// <summary>
		/// Runs once, before the type is first used, and hooks the AppDomain-wide certificate
		/// check, so it applies to every ServicePointManager-based HTTPS call and not only to these
		/// requests.
		/// </summary>
		static LyncRequest()
		{
			ServicePointManager.ServerCertificateValidationCallback += ServerCertificateValidationCallback;
		}

		/// <summary>
		/// Accepts a server certificate only when the TLS check reported no policy errors.
		/// </summary>
		static bool ServerCertificateValidationCallback(System.Object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
		{
			return sslPolicyErrors == SslPolicyErrors.None;
		}

		public LyncRequest(IAccountInfo accountInfo, AsyncWorker asyncWorker)
		{
			_accountInfo = accountInfo;
			_asyncWorker = asyncWorker;
			if (_accountInfo == null)
			{
				throw new ArgumentNullException("IAccountInfo can't be null");
			}
			if (_asyncWorker == null)
			{
				throw new ArgumentNullException("AsyncWorker can't be null");
			}

			_webTicketService = new WebTicketService();

			FillAllowedStatuses();
		}

		private void FillAllowedStatuses()
		{
			_allowableStatuses.Add(HttpStatusCode.OK);
		}

		/// <summary>
		/// Resends at most once. The retry passes isRecursive true, and because it starts with
		/// AddWebTicket the newly created ticket replaces the old header. Any exception is logged
		/// and rethrown unchanged.
		/// </summary>
		protected RestSharp.IRestResponse SendRequest(RestSharp.IRestRequest request, RestSharp.IRestClient client, bool isRecursive)
		{
			AddWebTicket(request);

			RestSharp.IRestResponse response = null;
			try
			{
				response = SendRequest(request, client);
				if (response.StatusCode == HttpStatusCode.Unauthorized
					&& !isRecursive)
				{
					//зустрічається механізм коли після якогось часу з'являється Unauthorized в відповіді
					//в такому випадку треба намагатись пререзаходить один раз (аби не було нескінченного циклу)
					//якщо знову буде помилка, то вертаємо таку помилку
					_webTicketService.CreateWebTicket(_accountInfo);
					response = SendRequest(request, client, true);
				}
			}
			catch (Exception ex)
			{
				RLogger.Log(LogLevel.Error, ex);
				throw;
			}
			return response;
		}

		/// <summary>
		/// Removes any earlier ticket header before adding the current one, so a refreshed ticket
		/// replaces it and is not duplicated. Does nothing while the service holds no ticket.
		/// </summary>
		private void AddWebTicket(RestSharp.IRestRequest request)
		{
			if (request != null && !_webTicketService.IsEmpty)
			{
				request.Parameters.RemoveAll(p => p.Type == RestSharp.ParameterType.HttpHeader && p.Name == RWebTicketHeader);
				request.AddHeader(RWebTicketHeader, _webTicketService.WebTicket);
			}
		}

		/// <summary>
		/// Virtual single-shot send, so a subclass can replace the transport without changing the
		/// retry or the validation.
		/// </summary>
		protected virtual RestSharp.IRestResponse SendRequest(RestSharp.IRestRequest request, RestSharp.IRestClient client)
		{
			RestSharp.IRestResponse response = client.Execute(request);
			return response;
		}

		public RestSharp.IRestResponse MakeRequest(RestSharp.IRestRequest request)
		{
			var client = CreateClient(_accountInfo.GetURL());
			return MakeRequest(request, client);
		}

		/// <summary>
		/// Checks the response against the instance-wide allowed statuses; a status outside that
		/// set throws LyncRequestException from ValidateResponse.
		/// </summary>
		public RestSharp.IRestResponse MakeRequest(RestSharp.IRestRequest request, RestSharp.IRestClient client)
		{
			if (request == null)
			{
				throw new ArgumentNullException("Request can't be null");
			}

			if (client == null)
			{
				throw new ArgumentNullException("Request can't be null");
			}

			RestSharp.IRestResponse response = SendRequest(request, client, false);

			ValidateResponse(response, _allowableStatuses);

			return response;
		}

		/// <summary>
		/// Checks run in order: a transport exception is rethrown as is, an aborted request throws
		/// with WasAborted set, and a status outside the allowed set is logged and throws, with its
		/// own message for 401. For example, with the set {OK}, a 404 throws "Request return error"
		/// carrying NotFound.
		/// </summary>
		private void ValidateResponse(RestSharp.IRestResponse response, HashSet<HttpStatusCode> allowableStatuses)
		{

			if (response != null && response.ErrorException != null)
			{
				throw response.ErrorException;
			}

			if (response.ResponseStatus == RestSharp.ResponseStatus.Aborted)
			{
				throw new LyncRequestException(response.StatusCode, "Request was aborted", response.ErrorException, true);
			}


			if (response != null && allowableStatuses != null && !allowableStatuses.Contains(response.StatusCode))
			{
				RLogger.Log(LogLevel.Error, "Lync request error: {0}", response.Content);
				RLogger.Log(LogLevel.Error, response.ErrorException);

				if(response.StatusCode == HttpStatusCode.Unauthorized)
				{
					throw new LyncRequestException(response.StatusCode, "Login or pasword is incorrect", response.ErrorException);
				}

				throw new LyncRequestException(response.StatusCode, "Request return error", response.ErrorException);
			}
		}

		public void MakeRequestAsync(RestSharp.IRestRequest request, Action<LyncRequestCallBack> callback, HashSet<HttpStatusCode> allowableStatuses = null)
		{
			var client = CreateClient(_accountInfo.GetURL());
			MakeRequestAsync(request, client, callback, allowableStatuses);
		}

		/// <summary>
		/// A call without its own set gets a new set holding only OK, which is independent of
		/// AllowableStatuses.
		/// </summary>
		public void MakeRequestAsync(RestSharp.IRestRequest request, RestSharp.IRestClient client, Action<LyncRequestCallBack> callback, HashSet<HttpStatusCode> allowableStatuses = null)
		{
			if (request == null)
			{
				throw new ArgumentNullException("Request can't be null");
			}

			if (client == null)
			{
				throw new ArgumentNullException("Request can't be null");
			}

			if (allowableStatuses == null)
			{
				allowableStatuses = new HashSet<HttpStatusCode>();
				allowableStatuses.Add(HttpStatusCode.OK);
			}

			SendAsync(request, client, callback, allowableStatuses);
		}

		/// <summary>
		/// The wrapper callback either fails over, retries with a new ticket, or passes the
		/// response on. At most one extra request is made per call, and that second response goes
		/// straight to AsyncCallback with no further retry.
		/// </summary>
		protected virtual void SendAsync(RestSharp.IRestRequest request, RestSharp.IRestClient client, Action<LyncRequestCallBack> callback, HashSet<HttpStatusCode> allowableStatuses)
		{
			Action<RestSharp.IRestResponse> customCallBack = new Action<RestSharp.IRestResponse>((response) =>
			{
				//якщо було помилка на хості таргету
				if (response.ResponseStatus == RestSharp.ResponseStatus.Error && response.ErrorException is WebException)
				{
					var exception = response.ErrorException as WebException;
					if(exception.Status == WebExceptionStatus.ConnectFailure)
					{
						// Failover happens only when more than one domain type is available and
						// the account is currently Internal. Setting CurrentDomainType changes the
						// shared account info, so later requests keep the external setting.
						LyncWrapper.Enums.DomainType[] _domainTypes = this._accountInfo.GetAvalibleDomainTypes;
                        if (_domainTypes.Length > 1
							&& this._accountInfo.CurrentDomainType == Enums.DomainType.Internal)
						{
							this._accountInfo.CurrentDomainType = Enums.DomainType.External;

							// Built from the account's URL after the domain switch, not from the
							// client that failed.
							var externalClient = CreateClient();
							_asyncWorker.MakeAsync(externalClient, request, (secondResponse) =>
							{
								AsyncCallback(callback, secondResponse, allowableStatuses);
							});

							return;
						}
					}
				}

				// If the retry also returns 401, validation in AsyncCallback fails with "Login or
				// pasword is incorrect" unless the caller allowed 401.
				if (response.StatusCode == HttpStatusCode.Unauthorized)
				{
					//зустрічається механізм коли після якогось часу з'являється Unauthorized в відповіді
					//в такому випадку треба намагатись пререзаходить один раз (аби не було нескінченного циклу)
					//якщо знову буде помилка, то вертаємо таку помилку
					_webTicketService.CreateWebTicket(_accountInfo);
					AddWebTicket(request);
					_asyncWorker.MakeAsync(client, request, (secondResponse) =>
					{
						//якщо знову буде Unauthorized, то __вважаємо ПА__ не правильним!
						AsyncCallback(callback, secondResponse, allowableStatuses);
					});
					return;
				}

				//якщо все пройшло добре, то відправляємо відповідь
				if (callback != null)
				{
					AsyncCallback(callback, response, allowableStatuses);
				}
			});

			// The ticket is attached before the first send; the 401 path attaches it again after
			// creating a new one.
			AddWebTicket(request);

			_asyncWorker.MakeAsync(client, request, customCallBack);
		}

		/// <summary>
		/// Validation errors are caught and handed to the callback as a LyncRequestCallBack holding
		/// the exception, so nothing is thrown back into the worker.
		/// </summary>
		private void AsyncCallback(Action<LyncRequestCallBack> callback, RestSharp.IRestResponse response, HashSet<HttpStatusCode> allowableStatuses)
		{
			if (callback == null)
			{
				return;
			}

			LyncRequestCallBack resultArg = null;

			try
			{
				ValidateResponse(response, allowableStatuses);
				resultArg = new LyncRequestCallBack(response);
			}
			catch (Exception ex)
			{
				resultArg = new LyncRequestCallBack(ex);
			}

			callback(resultArg);
		}

		/// <summary>
		/// Rejects a null or empty url with ArgumentNullException before building a new client.
		/// </summary>
		public RestSharp.RestClient CreateClient(string url)
		{
			if (string.IsNullOrEmpty(url))
			{
				throw new ArgumentNullException("url can't be null or empty");
			}
			var restClient = new RestSharp.RestClient(url);
			return restClient;
		}

		/// <summary>
		/// Reads the URL from the account info at call time, without the empty check of the other
		/// overload.
		/// </summary>
		public RestSharp.RestClient CreateClient()
		{
			return new RestSharp.RestClient(this._accountInfo.GetURL());
		}
	}

	/// <summary>
	/// Request failure that carries the HTTP status of the response and whether the request was
	/// aborted.
	/// </summary>
	public class LyncRequestException : Exception
	{
		public LyncRequestException(HttpStatusCode status, string message, Exception innerException, bool wasAborted = false) : base(message, innerException)
		{
			RespounceError = status;
			WasAborted = wasAborted;
		}

		public HttpStatusCode RespounceError { get; private set; }

		public bool WasAborted { get; private set; }
	}

}
