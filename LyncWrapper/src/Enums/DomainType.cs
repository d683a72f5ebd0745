/*
 * Domain kinds that an account can use, with None as the default.
 */
namespace LyncWrapper.Enums
{
	public enum DomainType
	{
		None,
		Internal,
		External,
	}
}
