/*
 * Builds a WS-Trust issue request for bearer authentication, used when WebTicketService finds a
 * WsFedBearer endpoint. The envelope declares the WS-Addressing prefix a, which the header uses
 * for Action, MessageID and To, and the body uses for the endpoint reference. The header carries
 * addressing data and a timestamp-only security element. The body asks for a SAML 1.1 token
 * applying to the given endpoint string and claims the user's SIP URI. Every call produces new
 * GUIDs and timestamps.
 */
using System;
using System.Linq;
using System.Text;
using LyncWrapper.Interfaces;

namespace LyncWrapper.WebTicket
{
	/// <summary>
	/// Security Request for bearer authentication
	/// </summary>
	public class SecurityRequestBearer : ISecurityRequest
	{
		#region Fields

		private string _userId;
		private string _password;
		private string _endPoint;
		private Uri _url;

		#endregion //Fields

		/// <summary>
		/// userId becomes the sip: claim, endPoint becomes the AppliesTo address text, and url
		/// becomes the To header.
		/// </summary>
		public SecurityRequestBearer(string userId, string password, string endPoint , Uri url)
		{
			_userId = userId;
			_password = password;
			_endPoint = endPoint;
			_url = url;
		}

		#region Public Methods

		public string GetSecurityRequest()
		{
			var builder = new StringBuilder();

			// The a prefix declared here must be in scope for the a:Action, a:MessageID, a:To and
			// a:EndpointReference elements written later.
			builder.Append(@"<s:Envelope xmlns:a=""http://www.w3.org/2005/08/addressing"" xmlns:s=""http://schemas.xmlsoap.org/soap/envelope/"">");

			AppendHeader(builder);
			AppendBody(builder);

			builder.Append("</s:Envelope>");

			return builder.ToString();
		}

		#endregion //Public Methods

		#region Private Methods

		private void AppendBody(StringBuilder builder)
		{
			builder.Append( @"<s:Body>");

			AppendSecurityToken(builder);

			builder.Append("</s:Body>");
		}

		private void AppendSecurityToken(StringBuilder builder)
		{		

			// A new GUID per call fills the Context attribute.
			builder.AppendFormat(@"<RequestSecurityToken Context=""{0}"" xmlns=""http://docs.oasis-open.org/ws-sx/ws-trust/200512"">", Guid.NewGuid());
			builder.AppendFormat(@"<TokenType>http://docs.oasis-open.org/wss/oasis-wss-saml-token-profile-1.1#SAMLV1.1</TokenType>");
			builder.Append(@"<RequestType>http://docs.oasis-open.org/ws-sx/ws-trust/200512/RST/Issue</RequestType>");
				builder.Append(@"<AppliesTo xmlns=""http://schemas.xmlsoap.org/ws/2004/09/policy"">");
					builder.Append(@"<a:EndpointReference>");
						// AppendFormat inserts the endPoint string verbatim as the address text.
						builder.AppendFormat( @"<a:Address>{0}</a:Address>", _endPoint);
					builder.Append("</a:EndpointReference>");
					builder.Append("<Claims Dialect=\"urn:component:Microsoft.Rtc.WebAuthentication.2010:authclaims\">");
						builder.Append("<auth:ClaimType Uri=\"http://schemas.xmlsoap.org/ws/2005/05/identity/claims/uri\" Optional=\"false\" xmlns:auth=\"http://schemas.xmlsoap.org/ws/2006/12/authorization\">");
							// The claim value is the user id with sip: prepended; for example,
							// user@host gives sip:user@host.
							builder.AppendFormat( @"<auth:Value>{0}</auth:Value>" ,"sip:"+_userId );
						builder.Append( "</auth:ClaimType>");
					builder.Append( "</Claims>" );
				builder.Append("<Entropy>");										
			builder.Append("</Entropy>");
			builder.Append(@"</AppliesTo>");
			builder.Append("</RequestSecurityToken>");
		}

		private void AppendHeader(StringBuilder builder)
		{
			builder.Append("<s:Header>");
			builder.Append("<a:Action s:mustUnderstand=\"1\">http://docs.oasis-open.org/ws-sx/ws-trust/200512/RST/Issue</a:Action>");
			// Each envelope gets a new MessageID of the form urn:uuid: followed by a GUID.
			builder.AppendFormat("<a:MessageID>urn:uuid:{0}</a:MessageID>" , Guid.NewGuid() );
			// To carries the url passed to the constructor, written in its Uri string form.
			builder.AppendFormat("<a:To s:mustUnderstand=\"1\">{0}</a:To>" , _url );

			AppendSecurityHeader( builder );

			builder.Append("</s:Header>");
		}

		private void AppendSecurityHeader( StringBuilder builder )
		{
			// The timestamp window is ten minutes, far shorter than the ten-hour RExpiration used
			// by SecurityRequestAuth.
			var expirationTime = new TimeSpan(0, 10, 0);

			builder.Append(@"<o:Security s:mustUnderstand=""1"" xmlns:o=""http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd"">");

			builder.Append(@"<Timestamp xmlns=""http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd"">");
			// Both times use the sortable "s" format with Z appended for UTC, and each reads
			// UtcNow separately.
			builder.AppendFormat( "<Created>{0}</Created>" , DateTime.UtcNow.ToString("s") + "Z");
			builder.AppendFormat( "<Expires>{0}</Expires>" , (DateTime.UtcNow + expirationTime).ToString("s") + "Z" );
			builder.Append("</Timestamp>");

			builder.Append( "</o:Security>");
		}

		#endregion // Private Methods

		#region Properties

		public Uri EndPointAddress
		{
			// No endpoint Uri is stored for this request, so reading this property always throws
			// NotSupportedException.
			get { throw new NotSupportedException(); }
		}

		#endregion //Properties

	}
}
