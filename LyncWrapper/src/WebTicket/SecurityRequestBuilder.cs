/*
 * Factory returning either request type behind ISecurityRequest, passing every argument straight
 * to the matching constructor.
 */
using LyncWrapper.Interfaces;
using System;

namespace LyncWrapper.WebTicket
{
	public static class SecurityRequestBuilder
	{
		public static ISecurityRequest BuildAuthRequest(string userId, string password, Uri endPoint)
		{
			return new SecurityRequestAuth(userId, password, endPoint);
		}

		public static ISecurityRequest BuildBearerRequest(string userId, string password, string endPoint , Uri url)
		{
			return new SecurityRequestBearer(userId, password, endPoint, url);
		}
	}
}
