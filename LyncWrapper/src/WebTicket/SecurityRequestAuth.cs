/*
 * Builds a WS-Trust issue request that authenticates with a username token, for the
 * WebTicketServiceAuth endpoint that WebTicketService picks. GetSecurityRequest writes the
 * envelope start, then the header holding the credentials, then the body holding the token
 * request, all into one StringBuilder. The append order is therefore the XML order. The endpoint
 * given to the constructor serves both as the AppliesTo address in the body and, through
 * EndPointAddress, as the address the caller posts the envelope to.
 */
using LyncWrapper.Interfaces;
using System;
using System.Linq;
using System.Text;

namespace LyncWrapper.WebTicket
{
	public class SecurityRequestAuth : ISecurityRequest
	{
		#region Fields

		private string _userId;
		private string _password;
		private Uri _endPointAddress;

		#endregion //Fields

		/// <summary>
		/// Stores the values as given; nothing is checked or encoded until GetSecurityRequest runs.
		/// </summary>
		public SecurityRequestAuth(string userId, string password, Uri endPointAddress)
		{
			_userId = userId;
			_password = password;
			_endPointAddress = endPointAddress;
		}

		#region Public Methods

		/// <summary>
		/// Each call builds a new envelope, so a fresh Context GUID and current timestamps make two
		/// calls return different text.
		/// </summary>
		public string GetSecurityRequest()
		{
			var builder = new StringBuilder();

			builder.Append(@"<s:Envelope xmlns:s=""http://schemas.xmlsoap.org/soap/envelope/"">");

			AppendHeader(builder);
			AppendBody(builder);

			builder.Append(@"</s:Envelope>");

			return builder.ToString();
		}

		#endregion //Public Methods

		#region Private Methods

		private void AppendHeader(StringBuilder builder)
		{
			builder.Append("<s:Header>");

			AppendSecurityHeader(builder);

			builder.Append("</s:Header>");
		}

		/// <summary>
		/// Username and password are written as Base64 of their UTF-8 bytes, so a null or empty
		/// value yields an empty element. mustUnderstand="1" requires the receiver to process this
		/// header.
		/// </summary>
		private void AppendSecurityHeader(StringBuilder builder)
		{
			builder.Append(@"<Security s:mustUnderstand=""1"" xmlns:u=""http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd"" xmlns=""http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd"">");
			builder.Append(@"<UsernameToken>");
			builder.Append(@"<Username>");
			builder.Append(CommonData.ConvertStringInToBase64(_userId));
			builder.Append(@"</Username>");
			builder.Append(@"<Password Type=""http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-username-token-profile-1.0#PasswordText"">");
			builder.Append(CommonData.ConvertStringInToBase64(_password));
			builder.Append(@"</Password>");
			builder.Append(@"</UsernameToken>");
			builder.Append(@"</Security>");
		}

		private void AppendBody(StringBuilder builder)
		{
			builder.Append(@"<s:Body>");

			AppendRequestSecurityToken(builder);

			builder.Append(@"</s:Body>");
		}


		private void AppendRequestSecurityToken(StringBuilder builder)
		{
			// AppendFormat places a new GUID per request in the Context attribute.
			builder.AppendFormat(@"<RequestSecurityToken xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" Context=""{0}"" xmlns=""http://docs.oasis-open.org/ws-sx/ws-trust/200512"">", Guid.NewGuid());
			builder.Append("<TokenType>");
			builder.Append("http://docs.oasis-open.org/wss/oasis-wss-saml-token-profile-1.1#SAMLV1.1");
			builder.Append("</TokenType>");
			builder.Append("<RequestType>");
			builder.Append("http://schemas.xmlsoap.org/ws/2005/02/trust/Issue");
			builder.Append("</RequestType>");
			builder.Append(@"<AppliesTo xmlns=""http://schemas.xmlsoap.org/ws/2004/09/policy"">");
			builder.Append(@"<EndpointReference xmlns=""http://www.w3.org/2005/08/addressing"">");
			builder.Append("<Address>");
			// Append(object) writes the Uri's string form; a null endpoint writes nothing.
			builder.Append(_endPointAddress);
			builder.Append("</Address>");
			builder.Append("</EndpointReference>");
			builder.Append("</AppliesTo>");
			builder.Append("<Lifetime>");
			builder.Append(@"<Created xmlns=""http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd"">");
			// The "s" format gives a sortable yyyy-MM-ddTHH:mm:ss time with no zone, so Z is
			// appended to mark it as UTC.
			builder.Append(DateTime.UtcNow.ToString("s") + "Z");
			builder.Append("</Created>");
			builder.Append(@"<Expires xmlns=""http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd"">");
			// Expires is UtcNow plus CommonData.RExpiration (ten hours). UtcNow is read a second
			// time here, so Expires can trail Created by ten hours plus a few ticks.
			builder.Append((DateTime.UtcNow + CommonData.RExpiration).ToString("s") + "Z");
			builder.Append("</Expires>");
			builder.Append("</Lifetime>");
			builder.Append("<KeyType>");
			builder.Append("http://docs.oasis-open.org/ws-sx/ws-trust/200512/SymmetricKey");
			builder.Append("</KeyType>");
			builder.Append("</RequestSecurityToken>");
		}

		#endregion //Private Methods

		#region Properties

		/// <summary>
		/// Returns the constructor's endpoint unchanged; WebTicketService posts the envelope to
		/// this address.
		/// </summary>
		public Uri EndPointAddress
		{
			get { return _endPointAddress; }
		}

		#endregion //Properties
	}
}
