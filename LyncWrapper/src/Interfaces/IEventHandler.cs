/*
 * A named action: EventName identifies it and Execute runs it.
 */
namespace LyncWrapper.Interfaces
{
	public interface IEventHandler
	{
		void Execute();
		string EventName { get; }
	}
}
