/*
 * Exception for connection failures, built from a message alone or from a message wrapping an
 * inner exception.
 */
using System;

namespace LyncWrapper
{
	public class LyncConnectionExcption : Exception
	{
		public LyncConnectionExcption(string message)
			: base(message)
		{

		}

		public LyncConnectionExcption(Exception ex, string messageError)
			: base(messageError, ex)
		{
		}
	}
}
