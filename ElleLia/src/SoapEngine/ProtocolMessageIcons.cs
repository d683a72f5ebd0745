/*
 * Maps protocol names to icons for display. The public method returns a ready HTML table cell
 * holding a 16x16 image for a chat protocol. The private method returns only an image URL for a
 * call, chosen by call direction and protocol. Unmatched inputs yield an empty string from both.
 */
using ElleLia.SoapEngine.Data;

namespace ElleLia.SoapEngine
{
	public static class ProtocolMessageIcons
	{
		public static string GetIMHTMLProtocolIcon(string protocol)
		{
			// Stays empty for any protocol not listed, so callers get no cell at all.
			string iconUrl = string.Empty;

			// Upper-casing makes the match case-insensitive, so "skype" picks the SKYPE cell; a
			// null protocol throws here.
			switch (protocol.ToUpper())
			{
				case "NOVELL":
					iconUrl = "<td class=\"protocol\"><img src=\"http://203.0.113.10/facebook/gwtalk/img/nm.png\" width=\"16\" height=\"16\" alt=\"nm\" /></td>";
					break;
				case "SKYPE":
					iconUrl = "<td class=\"protocol\"><img src=\"http://203.0.113.10/facebook/gwtalk/img/skype.png\" width=\"16\" height=\"16\" alt=\"skype\" /></td>";
					break;
				case "XMPP":
					iconUrl = "<td class=\"protocol\"><img src=\"http://203.0.113.10/facebook/gwtalk/img/im.png\" alt=\"protocol icon\" width=\"16\" height=\"16\" /></td>";
					break;
				case "FACEBOOK":
					iconUrl = "<td class=\"protocol\"><img src=\"http://203.0.113.10/facebook/gwtalk/img/fb.png\" alt=\"protocol icon\" width=\"16\" height=\"16\" /></td>";
					break;
				// Both Google names share one icon.
				case "GOOGLEPLUS":
				case "GOOGLETALK":
					iconUrl = "<td class=\"protocol\"><img src=\"http://203.0.113.10/facebook/gwtalk/img/google.png\" alt=\"protocol icon\" width=\"16\" height=\"16\" /></td>";
					break;
				case "TWITTER":
					iconUrl = "<td class=\"protocol\"><img src=\"http://www.hashtags.org/wp-content/plugins/wordpress-social-login/assets/img/32x32/wpzoom/twitter.png\" alt=\"protocol icon\" width=\"16\" height=\"16\" /></td>";
					break;
				case "ICQ":
					iconUrl = "<td class=\"protocol\"><img src=\"http://203.0.113.10/facebook/gwtalk/img/icq.png\" alt=\"protocol icon\" width=\"16\" height=\"16\" /></td>";
					break;
				case "AIM":
					iconUrl = "<td class=\"protocol\"><img src=\"http://203.0.113.10/facebook/gwtalk/img/aim.png\" alt=\"protocol icon\" width=\"16\" height=\"16\" /></td>";
					break;
				case "LYNC":
					iconUrl = "<td class=\"protocol\"><img src=\"http://203.0.113.10/facebook/gwtalk/img/lync.png\" alt=\"protocol icon\" width=\"16\" height=\"16\" /></td>";
					break;
				case "MULTIGROUPCHAT":
					iconUrl = "<td class=\"protocol\"><img src=\"http://203.0.113.10/facebook/gwtalk/img/gchat.png\" alt=\"protocol icon\" width=\"16\" height=\"16\" /></td>";
					break;
			}

			return iconUrl;
		}

		private static string GetCallIcon(string protocolType, CallType callType)
		{
			// Unlike the HTML method, this returns a bare URL and compares protocolType exactly,
			// so "sip" matches nothing. A null protocolType simply matches no case.
			string iconUrl = string.Empty;

			switch (callType)
			{
				case CallType.Income:
					switch (protocolType)
					{
						case "SIP":                                                 
							iconUrl = "http://203.0.113.10/facebook/gwtalk/img1/received-call1.png";
							break;
						case "SKYPE":                                                
							iconUrl = "http://203.0.113.10/facebook/gwtalk/img1/received-call-skype2.png";               
							break;
					}
					break;

				// Missed, canceled and failed calls share the missed-call icons.
				case CallType.Miss:
				case CallType.Canceled:
				case CallType.Error:
					switch (protocolType)
					{
						case "SIP":
							iconUrl = "http://203.0.113.10/facebook/gwtalk/img1/sip-missed-call1.png";
							break;
						case "SKYPE":                                                      
							iconUrl = "http://203.0.113.10/facebook/gwtalk/img1/skype-missed-call2.png";

							break;
					}
					break;

				// Dialing and outgoing calls share the dialed-call icons.
				case CallType.Dialing:
				case CallType.Out:
					switch (protocolType)
					{
						case "SIP":
							iconUrl = "http://203.0.113.10/facebook/gwtalk/img1/dialed-call1.png";
							break;
						case "SKYPE":
							iconUrl = "http://203.0.113.10/facebook/gwtalk/img1/dialed-call-skype2.png";
							break;
					}  
					break;
			}

			// The result is empty for call types or protocols without a case, such as an incoming
			// call on any protocol other than SIP or SKYPE.
			return iconUrl;
		}
	}
}
