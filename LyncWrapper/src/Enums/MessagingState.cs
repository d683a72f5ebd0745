/*
 * Messaging session states, with None listed first as the default.
 */
namespace LyncWrapper.Enums
{
	public enum MessagingState
	{
		None,
		Connecting,
		Connected,
		Disconnected,
	}
}
