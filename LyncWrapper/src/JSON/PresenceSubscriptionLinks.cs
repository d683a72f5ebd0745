/*
 * JSON shape for presence subscription links; the private setters leave filling them to Json.NET
 * through the JsonProperty names.
 */
using Newtonsoft.Json;

namespace LyncWrapper.JSON
{
	public class PresenceSubscriptionLinks
	{
		[JsonProperty("self")]
		public HREF self { get; private set; }

		[JsonProperty("addToPresenceSubscription")]
		public HREF addToPresenceSubscription { get; private set; }

		[JsonProperty("memberships")]
		public HREF memberships { get; private set; }
	}
}
