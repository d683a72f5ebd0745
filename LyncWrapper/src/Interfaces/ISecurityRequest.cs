/*
 * Contract for a SOAP security request text and its target address.
 */
using System;

namespace LyncWrapper.Interfaces
{
	public interface ISecurityRequest
	{
		string GetSecurityRequest();
		Uri EndPointAddress { get; }
	}
}
