/*
 * Event resource data: its links and a list of senders, both created empty so neither starts null.
 */
using System.Collections.Generic;

namespace LyncWrapper.Events
{
	public class LyncEventHandler
	{

		public LyncEventHandler()
		{
			_links = new EventLinks();
			sender = new List<JSON.Events.EventSender>();
		}

		public EventLinks _links { get; private set; }

		public List<JSON.Events.EventSender> sender { get; private set; }
	}
}
