/*
 * Direction values, with None first so it is the default.
 */
namespace LyncWrapper.Enums
{
	public enum Direction
	{
		None,
		Outgoing,
		Incoming		
	}
}
