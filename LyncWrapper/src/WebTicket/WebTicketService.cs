/*
 * Obtains a web ticket for an account in three steps. First it reads the service's metadata
 * exchange document to find its endpoints. Next it builds a bearer or username-token security
 * request for the endpoint found. Finally it POSTs that SOAP text and reduces the response to an
 * opaque= token, which is stored in WebTicket. Failures are logged through RLogger and leave an
 * empty ticket instead of throwing, so callers check IsEmpty; a subclass can replace either
 * protected virtual step.
 */
using LyncWrapper.Interfaces;
using System;
using System.Linq;
using System.ServiceModel.Description;
using RestSharp;
using System.ServiceModel;

namespace LyncWrapper.WebTicket
{
	/// <summary>
	/// Provides the utilites for retriving webticket from Skype for business webservice
	/// </summary>
	public class WebTicketService
	{
		#region Consts

		public const string RSerivceLink = @"WebTicket/WebTicketService.svc";
		public const string RMexPrefix = "Mex";

		#endregion

		#region Properties

		/// <summary>
		/// Only this class or a subclass sets it, and each CreateWebTicket call replaces it,
		/// possibly with an empty string.
		/// </summary>
		public string WebTicket { get; protected set; }

		/// <summary>
		/// True for null, empty or whitespace, which is what every failure path in RetriveWebTicket
		/// leaves.
		/// </summary>
		public bool IsEmpty
		{
			get { return string.IsNullOrWhiteSpace(WebTicket); }
		}

		#endregion //Properties

		#region Methods

		public void CreateWebTicket(IAccountInfo accountInfo)
		{
			if (accountInfo == null)
				throw new ArgumentNullException("IAccountInfo can't be null");

			WebTicket = RetriveWebTicket(accountInfo);
		}

		private string RetriveWebTicket(IAccountInfo accountInfo)
		{
			ISecurityRequest securetyRequest = null;

			try
			{
				var webServiceMexUrl = string.Format("{0}/{1}/{2}", accountInfo.GetURL(), RSerivceLink, RMexPrefix);

				securetyRequest = GetSecuretyRequest(accountInfo, webServiceMexUrl);	
			}
			catch( Exception e )
			{
				RLogger.Log( NLog.LogLevel.Error , e );
			}		
								
			// Null means the metadata could not be read or no known endpoint name matched.
			if (securetyRequest == null)
				return string.Empty;

			try
			{
				// EndPointAddress is read before GetSecurityRequest builds the envelope; an
				// exception from either one is caught below.
				var response = SendSecuretyRequest(securetyRequest.EndPointAddress, securetyRequest.GetSecurityRequest());

				return RequestedSecurityToken.GetRequestedSecurityToken(response);
			}
			catch( Exception e )
			{
				RLogger.Log( NLog.LogLevel.Error, e );
				return string.Empty;
			}
		}

		#endregion //Methods

		#region protected Methods
		
		/// <summary>
		/// Any status other than 200 OK returns an empty string, which GetRequestedSecurityToken
		/// turns into an empty ticket.
		/// </summary>
		protected virtual string SendSecuretyRequest( Uri url, string token )
		{
			var client = new RestClient(url.ToString());
			var request = new RestRequest(Method.POST);

			// The value keeps its surrounding quotes, since SOAP 1.1 defines SOAPAction as a
			// quoted URI.
			request.AddHeader("SOAPAction", @"""http://docs.oasis-open.org/ws-sx/ws-trust/200512/RST/Issue""");
			// With ParameterType.RequestBody, RestSharp treats the parameter name as the content
			// type and sends token as the raw body.
			request.AddParameter("text/xml; charset=utf-8", token, ParameterType.RequestBody);
			request.RequestFormat = DataFormat.Xml;

			var response = client.Execute(request);

			if (response.StatusCode == System.Net.HttpStatusCode.OK)
				return response.Content;

			return string.Empty;
		}

		protected virtual ISecurityRequest GetSecuretyRequest(IAccountInfo accountInfo, string webServiceMexUrl)
		{
			var client = new MetadataExchangeClient( new EndpointAddress( webServiceMexUrl ) );

			var metadata = client.GetMetadata();

			var importer = new WsdlImporter(metadata);

			var endPoints = importer.ImportAllEndpoints();

			// .NET names an imported endpoint after its WSDL port; Mono names it "<binding>_<contract>".
			var securityEndPoint = endPoints.FirstOrDefault(point => point.Name == "WsFedBearer" || point.Name.StartsWith("WsFedBearer_"));

			ISecurityRequest securetyRequest = null;

			// A bearer endpoint wins when both kinds are published; the username-token endpoint is
			// tried only when no bearer endpoint is found.
			if (securityEndPoint != null)
			{
				// The endpoint's address becomes the To header, and the fixed string "AAAA"
				// becomes the AppliesTo address.
				securetyRequest = SecurityRequestBuilder.BuildBearerRequest(accountInfo.UserId, accountInfo.Password, "AAAA", securityEndPoint.Address.Uri);
			}
			else
			{
				securityEndPoint = endPoints.FirstOrDefault(point => point.Name == "WebTicketServiceAuth" || point.Name.StartsWith("WebTicketServiceAuth_"));

				// If neither name matches, null is returned, and RetriveWebTicket ends with an
				// empty ticket.
				if (securityEndPoint != null)
					securetyRequest = SecurityRequestBuilder.BuildAuthRequest(accountInfo.UserId, accountInfo.Password, securityEndPoint.Address.Uri);
			}
			
			return securetyRequest;
		}

		#endregion //protected Methods

		#region Fields

		/// <summary>
		/// One NLog logger named after this class, shared by all instances.
		/// </summary>
		private static readonly NLog.Logger RLogger = NLog.LogManager.GetCurrentClassLogger();

		#endregion //Fields
	}
}
