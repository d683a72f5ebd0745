/*
 * Pairs an ApplicationRepounce with a LyncREST instance under one contract.
 */
using LyncWrapper.JSON;

namespace LyncWrapper.Interfaces
{
	public interface IApplicationData
	{
		ApplicationRepounce Application { get; }
		LyncREST REST { get; }
	}
}
