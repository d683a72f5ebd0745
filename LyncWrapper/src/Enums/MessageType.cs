/*
 * Message kinds (incoming, outgoing or system), with None as the default.
 */
namespace LyncWrapper.Enums
{
	public enum MessageType
	{
		None,
		Incoming,
		Outgoing,
		System
	}
}
