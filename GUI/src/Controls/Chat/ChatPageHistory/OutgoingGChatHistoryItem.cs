/*
 * Renders an outgoing message with a protocol icon. The title text comes from the
 * OutgoingTitleTemplate setting, formatted with Title and the time string. The body uses the
 * outgoing-message span.
 */
using System;
using GUI.Controls.Smiles;

namespace GUI.Controls.Chat.ChatPageHistory
{
    public class OutgoingGChatHistoryItem : BaseHistoryItem
    {
        private const string RTitleHtmlTemplate = "<span class=\"title-outgoing-message\">{0}</span>";
        private const string RBodyHtmlTemplate = "<span class=\"outgoing-message\">{0}</span>";
        private string _protocolIcon;

        public OutgoingGChatHistoryItem(DateTime date, string title, string body, SmilesConverter smilesConverter, string protocolIcon)
            : base(date, title, body, smilesConverter)
        {
            _protocolIcon = protocolIcon;
        }

        protected override string BodyHtmlTemplate { get { return RBodyHtmlTemplate; } }

        protected override string CreateTitleText(string time)
        {
            return string.Format(GUI.Properties.Settings.Default.OutgoingTitleTemplate, Title, time);
        }

        /// <summary>
        /// The replacement ends at the class attribute's closing quote, so a style attribute
        /// follows it that draws the icon at 16px on the left, and the {0} placeholder is left for
        /// the title text.
        /// </summary>
        protected override string TitleHtmlTemplate { get { return RTitleHtmlTemplate.Replace("title-outgoing-message\"", "title-outgoing-message\" style=\"background: no-repeat left/16px url(" + _protocolIcon + ")\""); } }
    }
}
