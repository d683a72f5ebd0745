/*
 * Extracts the RequestedSecurityToken element from a service response and turns its inner text
 * into an opaque= value by Base64-encoding its UTF-8 bytes.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;

namespace LyncWrapper.WebTicket
{
	public static class RequestedSecurityToken
	{
		private static Regex _regulerRequestedSecurityToken = new Regex(@"<RequestedSecurityToken>.*</RequestedSecurityToken>");

		public static string GetRequestedSecurityToken(string securetyRequest)
		{
			var requestedSecurityToken = string.Empty;

			if (string.IsNullOrEmpty(securetyRequest))
				return requestedSecurityToken;

			// The greedy .* spans from the first opening tag to the last closing tag and, without
			// Singleline, cannot cross a newline. No match returns empty.
			if (_regulerRequestedSecurityToken.IsMatch(securetyRequest))
			{
				var token = new StringBuilder(_regulerRequestedSecurityToken.Match(securetyRequest).Value);

				token = token.Replace("<RequestedSecurityToken>", string.Empty);
				token = token.Replace("</RequestedSecurityToken>", string.Empty);

				var encoding = new UTF8Encoding();

				// Inner text abc becomes opaque=YWJj.
				requestedSecurityToken = string.Format("opaque={0}", Convert.ToBase64String(encoding.GetBytes(token.ToString())));
			}

			return requestedSecurityToken;

		}
	}
}
