/*
 * Holds one chat message: title and body passed through HtmlUtils.SpecialSybolsToCode, a date, a
 * message type and, optionally, a protocol icon path. All setters are private, so the values are
 * fixed once a constructor has run.
 */
using System; 
using Tools.Common;

namespace GUI.Controls.Chat
{
	public class ChatText
	{
        private string protocolIconPath;
		private string body;
		private string title;
		private DateTime date;
		private MessageType type;

		public ChatText(string body, string title, DateTime date, MessageType type)
		{
			this.Body = HtmlUtils.SpecialSybolsToCode(body);
			this.Title = HtmlUtils.SpecialSybolsToCode(title);
			// This constructor converts the given date to local time, while the one taking an icon
			// path stores its date unchanged.
			this.Date = TimeZone.CurrentTimeZone.ToLocalTime(date);
			this.Type = type;
		}

        public ChatText(string body, string title, DateTime date, MessageType type, string protocolIconPath)
        {
            this.Body = HtmlUtils.SpecialSybolsToCode(body);
            this.Title = HtmlUtils.SpecialSybolsToCode(title);
            this.Date = date;
            this.Type = type;
            // The constructor without an icon path leaves ProtocolIconPath null.
            this.ProtocolIconPath = protocolIconPath;
        }

        public string ProtocolIconPath
        {
            get { return protocolIconPath; }
            private set { protocolIconPath = value; }
        }

		public string Body
		{
			get { return body; }
			private set { body = value; }
		}

		public string Title
		{
			get { return title; }
			private set { title = value; }
		}

		public DateTime Date
		{
			get { return date; }
			private set { date = value; }
		}

		public MessageType Type
		{
			get{ return type; }
			private set{ type = value; }
		}
	}
}
