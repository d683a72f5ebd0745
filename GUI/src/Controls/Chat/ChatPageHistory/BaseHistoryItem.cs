/*
 * Represents one chat-history entry that renders itself as an HTML fragment: a title built from
 * sender name and timestamp, then the message body. ToString fills the subclass templates
 * TitleHtmlTemplate and BodyHtmlTemplate with string.Format, so each must hold a {0} placeholder.
 * The profile's messaging-window settings decide whether names are shown and whether a rule
 * follows the title. The body passes through link detection, smiley substitution and HTML parsing.
 */
namespace GUI.Controls.Chat.ChatPageHistory
{
    using System;
    using System.Net;
    using Infrastructure;
    using ElleLia.OpenGraph;
    using GUI.Controls.Smiles;
    using Tools.Common;

    public abstract class BaseHistoryItem
    {
        /// <summary>
        /// Joins the title and body fragments with a single space.
        /// </summary>
        private const string RMessageTemplate = "{0} {1}";
        private const string RRubbishInMessage =
            "<html xmlns='http://jabber.org/protocol/xhtml-im'><body xmlns='http://www.w3.org/1999/xhtml'>";
        private OpenGraphHtmlTool _openGraphLink = new OpenGraphHtmlTool();
        private readonly SmilesConverter _smilesConverter;

        protected abstract string TitleHtmlTemplate { get; }
        protected abstract string BodyHtmlTemplate { get; }

        public string Body { get; private set; }
        public string Title { get; private set; }
        public DateTime Date { get; private set; }

        public BaseHistoryItem(DateTime date, string title, string body, SmilesConverter smilesConverter)
        {
            this.Date = date;
            this.Title = title;
            this.Body = body;
            _smilesConverter = smilesConverter;
        }

        public override string ToString()
        {
            string titleHtml = this.CreateTitleHtml();
            string bodyHtml = this.CreateBodyHtml();

            return string.Format(RMessageTemplate, titleHtml, bodyHtml);
        }

        /// <summary>
        /// When the profile asks for messages on a new line, a horizontal rule is appended after
        /// the title template.
        /// </summary>
        protected virtual string TemplateSystemMsgNewLine
        {
            get
            {
                if (GwtalkProfile.Instance.Profile.MessagingWindow._messagesFromNewLine == false)
                {
                    return this.TitleHtmlTemplate;
                }
                else
                {
                    return this.TitleHtmlTemplate + "<hr/>";
                }
            }
        }

        private string CreateTitleHtml()
        {
            string dateText = this.CreateDateText();
            string titleText = this.CreateTitleText(dateText);
            string template = this.TemplateSystemMsgNewLine;
            return string.Format(template, titleText);
        }

        /// <summary>
        /// Compares day, month and year with the local current time: an entry from today shows only
        /// "[HH:mm]", and any other day also gets the short date before the time.
        /// </summary>
        private string CreateDateText()
        {
            string dateTimeText;
            DateTime now = DateTime.Now;

            if ((!now.Month.Equals(this.Date.Month) || !now.Day.Equals(this.Date.Day)) || !now.Year.Equals(this.Date.Year))
            {
                dateTimeText = string.Format("[{0} {1}]", this.Date.ToString("dd/MM/yy"), this.Date.ToString("HH:mm"));
            }
            else
            {
                dateTimeText = string.Format("[{0}]", this.Date.ToString("HH:mm"));
            }


            return dateTimeText;
        }

        /// <summary>
        /// The name is HTML-encoded because it is inserted into markup; with names hidden the
        /// result is just the time bracket followed by a colon, such as "[14:05]:".
        /// </summary>
        protected virtual string CreateTitleText(string time)
        {
            string m = GwtalkProfile.Instance.Profile.MessagingWindow._showNames
                ? string.Format("{0} {1}", WebUtility.HtmlEncode(Title), time)
                : string.Format("{0}:", time);
            return m;
        }

        private string CreateBodyHtml()
        {
            string bodyTextWithLinks = this.GetBodyText();
            string template = this.BodyHtmlTemplate;
            return string.Format(template, bodyTextWithLinks);
        }


        /// <summary>
        /// Runs on one string in a fixed order: link conversion, in-place smiley replacement
        /// through the ref parameter, then ParseTextForHtml.
        /// </summary>
        private string GetBodyText()
        {
            string body = HtmlUtils.ConvertTextToLink(Body, true);
            _smilesConverter.ConvertToSmileShortcutsImages(ref body);
            body = HtmlUtils.ParseTextForHtml(body);

            return body;
        }

    }
}
