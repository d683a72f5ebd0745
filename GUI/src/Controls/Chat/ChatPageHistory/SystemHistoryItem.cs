/*
 * Gives the base history item a system-message body span and the incoming title span, with no
 * protocol icon and no override of the title text.
 */
using System;
using GUI.Controls.Smiles;

namespace GUI.Controls.Chat.ChatPageHistory
{
	public class SystemHistoryItem : BaseHistoryItem
	{
		private const string RTitleHtmlTemplate = "<span class=\"title-incoming-message\">{0}</span>";
		private const string RBodyHtmlTemplate = "<span class=\"system-message\">{0}</span>";

		public SystemHistoryItem(DateTime date, string title, string body, SmilesConverter smilesConverter) : base(date, title, body, smilesConverter)
		{}

        protected override string BodyHtmlTemplate { get { return RBodyHtmlTemplate; } }

        protected override string TitleHtmlTemplate { get { return RTitleHtmlTemplate; } }
	}
}
