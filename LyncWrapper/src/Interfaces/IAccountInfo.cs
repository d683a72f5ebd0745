/*
 * Account contract: credentials, domains, a selectable domain type and the base service URL
 * returned by GetURL.
 */
using LyncWrapper.Enums;

namespace LyncWrapper.Interfaces
{
	public interface IAccountInfo
	{
		string Domain { get; }
		string ExternalDomain { get; }
		string UserId { get; }
		string Password { get; }
		bool IsLyncOnline { get; }

		DomainType[] GetAvalibleDomainTypes { get; }
		DomainType CurrentDomainType { get; set; }
		 
		string GetURL();
	}
}
