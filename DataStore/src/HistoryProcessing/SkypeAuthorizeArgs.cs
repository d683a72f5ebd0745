/*
 * Event arguments carrying one Skype number string supplied at construction.
 */
using System;

namespace DataStore.HistoryProcessing
{
	public class SkypeAuthorizeArgs : EventArgs
	{

		public string SkypeNumber { get; set; } = default;

		public SkypeAuthorizeArgs(string skypeNumber)
		{
			SkypeNumber = skypeNumber;
		}

	}
}
