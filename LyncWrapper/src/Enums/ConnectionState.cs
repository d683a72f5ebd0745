/*
 * Two-valued link state carried by the connection events that LyncWorker raises.
 */
namespace LyncWrapper.Enums
{
	public enum ConnectionState
	{
		Disconnected,
		Connected
	}
}
