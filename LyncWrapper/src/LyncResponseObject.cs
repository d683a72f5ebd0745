/*
 * Holds either a response or an error, each set by its own constructor; HasError only checks
 * whether Error is non-null.
 */
using System;

namespace LyncWrapper
{
	public class LyncResponseObject<T>
	{

		public LyncResponseObject(T response)
		{
			Response = response;
		}

		public LyncResponseObject(Exception ex)
		{
			Error = ex;
		}

		public Exception Error { get; private set; }

		public bool HasError
		{
			get
			{
				return Error != null;
			}
		}

		public T Response { get; private set; }
	}
}
