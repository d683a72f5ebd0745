/*
 * Displays a conversation in an embedded WebBrowser by rebuilding the document body from the HTML
 * of two collections, older items and the current run, separated by a rule. AppendContent and
 * AddOldHistory turn each ChatText into a history item through HistoryItemFactory, store it and
 * call RefreshContent. That call makes sure the chat stylesheet is injected, replaces the body and
 * scrolls to the end. The body HTML captured right after injection is the base of every rebuild. A
 * typing indicator is appended while the buddy is writing, and DOM access is marshalled to the UI
 * thread with Invoke.
 */
namespace GUI.Controls.Chat.ChatPageHistory
{
    using System;
    using System.Management;
    using System.Windows.Forms;
    using GUI.Infrastructure;
    using mshtml;
    using NLog;
    using Properties;
    using ElleLia.Common;
    using ElleLia.Providers;
    using GUI.Controls.Smiles;
    using PelnoTro.Resources;
    using Tools.Common;

    public class ConversationHistory : WebBrowser
    {
        private const string RSeparatorHtml = "<hr size=\"1\" color=\"#d9d9d9\">";

        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();
        
        /// <summary>
        /// Set once the stylesheet has been injected, so later refreshes do not add it again.
        /// </summary>
        private bool _stylesAdded;
        /// <summary>
        /// Body HTML captured just after stylesheet injection; every rebuild starts from it.
        /// </summary>
        private string _styledDocument;

        private bool _buddyWriting;
        /// <summary>
        /// Built once from a resource template formatted with the notifier path.
        /// </summary>
        private readonly string _writeTypingNotifier = string.Format(ResourceMap.WriteMessageIndicator, ApplicationFolders.TypingMessageNotyfier);


        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                const int wsBorder = 0x00800000;
                // Adds the window border style bit to the browser's native window.
                cp.Style |= wsBorder;
                return cp;
            }
        }

        /// <summary>
        /// Both collections must be set before content is added, since RefreshContent reads their
        /// Html every time.
        /// </summary>
        public HistoryItems CurrentHistory { get; set; }
        public HistoryItemsRestricted OldHistory { get; set; }

        public SmilesConverter SmilesConverter { get; set; }

        public bool IsBuddyWriting {
            get
            {
                return this._buddyWriting;
            }
            set
            {
                this._buddyWriting = value;
                // Rebuilds the page at once, so the typing indicator appears or disappears
                // immediately.
                this.RefreshContent();
            }
        }

        /// <summary>
        /// Only Writing, WritingAsAngry and WritingAsCat show the indicator; any other value
        /// appends an empty string.
        /// </summary>
        public NotifyTypingMessageType TypingNotifyType { get; set; }

        public ConversationHistory()
        {
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// Adds all items first, then refreshes once instead of once per item.
        /// </summary>
        public void AddOldHistory(params ChatText[] chatTextItems)
        {
            foreach (ChatText chatText in chatTextItems)
            {
                BaseHistoryItem historyItem = HistoryItemFactory.GetHistoryItem(chatText, this.SmilesConverter);
                this.OldHistory.AddHistoryItem(historyItem);
            }
            this.RefreshContent();
        }

        /// <summary>
        /// Returns true only when CurrentHistory refused the item and it went to OldHistory
        /// instead.
        /// </summary>
        public bool AppendContent(ChatText chatText)
        {
            bool added = false;
            BaseHistoryItem historyItem = HistoryItemFactory.GetHistoryItem(chatText, this.SmilesConverter);
            if (this.CurrentHistory.CanAddHistoryItem(historyItem))
            {
                this.CurrentHistory.AddHistoryItem(historyItem);
            }
            else
            {
                this.OldHistory.AddHistoryItem(historyItem);
                added = true;
            }
            // Sets the field rather than the property, avoiding a second refresh before the one
            // that follows.
            this._buddyWriting = false;
            this.RefreshContent();

            return added;
        }

        public void RefreshContent()
        {
            string oldHisotry = this.OldHistory.Html;
            string currentHistory = this.CurrentHistory.Html;
            this.AddStyles();

            // With no old history the separator is left out, so a fresh chat shows only the
            // current run.
            if (string.IsNullOrEmpty(oldHisotry))
            {
                this.AddContent(currentHistory);
            }
            else
            {
                this.AddContent(oldHisotry, RSeparatorHtml, currentHistory);
            }

            this.ScrollToBottom();
        }

        private void AddContent(params string[] content)
        {
            if (this.InvokeRequired)
            {
                // Re-enters on the UI thread with the same array; DOM calls from another thread
                // are not allowed.
                this.Invoke(new Action(() => { this.AddContent(content); }));
                return;
            }

            if (this.Document != null && this.Document.Body != null)
            {
                this.SuspendLayout();
                // Resetting to the styled base discards the previous content, so each refresh
                // rebuilds the whole page; if Document or Body is null nothing changes.
                this.Document.Body.InnerHtml = this._styledDocument;
                
                foreach (var singleContent in content)
                {
                    // Each += reads back the body's current HTML and writes the joined string.
                    this.Document.Body.InnerHtml += singleContent;
                }

                if (this._buddyWriting)
                {
                    var typingNotifier = string.Empty;
                    switch (this.TypingNotifyType)
                    {
                        case NotifyTypingMessageType.Writing:
                        case NotifyTypingMessageType.WritingAsAngry:
                        case NotifyTypingMessageType.WritingAsCat:
                            typingNotifier = this._writeTypingNotifier;
                            break;
                    }
                    this.Document.Body.InnerHtml += typingNotifier;
                }
                this.ResumeLayout();
            }

        }
        
        public void AddStyles()
        {
            try
            {
                Action action = () => {
                    if (this.Document != null && this.Document.Body != null && !this._stylesAdded)
                    {
                        // Runs only while the document exists and no stylesheet has been added;
                        // otherwise it does nothing and a later call retries.
                        var htmlDocument = (IHTMLDocument2) this.Document.DomDocument;
                        int currentStyleIndex = htmlDocument.styleSheets.length;
                        // Index length + 1 places the new sheet after all existing ones.
                        IHTMLStyleSheet style = htmlDocument.createStyleSheet(string.Empty, currentStyleIndex + 1);
                        string styleText = Settings.Default.ChatPageStyle;
                        style.cssText = styleText;
                        this._stylesAdded = true;
                        this._styledDocument = this.Document.Body.InnerHtml;
                    }
                   
                };
                
                if (this.InvokeRequired)
                {
                    this.Invoke(action);
                }
                else
                {
                    action();
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed, so a refresh still goes ahead without styles.
                RLogger.Log(LogLevel.Error, ex);
            }
        }

        /// <summary>
        /// Returns an empty string whenever the document, selection or text range is missing.
        /// </summary>
        public string GetSelectedText()
        {
            if (this.Document != null)
            {
                var document = this.Document.DomDocument as IHTMLDocument2;
                if (document != null)
                {
                    IHTMLSelectionObject selection = document.selection;
                    if (selection != null)
                    {
                        var textRange = selection.createRange() as IHTMLTxtRange;
                        if (textRange != null && textRange.text != null)
                        {
                            return textRange.text;
                        }
                    }
                }
            }


            return string.Empty;
        }

        /// <summary>
        /// Plain text of the whole body, or an empty string if there is none.
        /// </summary>
        public string GetAllChatText()
        {
            if (this.Document != null && this.Document.Body != null && !string.IsNullOrEmpty(this.Document.Body.InnerText))
            {
                return this.Document.Body.InnerText;
            }

            return string.Empty;
        }

        public void DeselectText()
        {
            if (this.Document != null)
            {
                var document = this.Document.DomDocument as IHTMLDocument2;
                if (document != null)
                {
                    IHTMLSelectionObject selection = document.selection;
                    if (selection != null)
                    {
                        selection.empty();
                    }
                }
            }
        }

        private void ScrollToBottom()
        {
            Action action = () => {
                if (this.Document != null && this.Document.Window != null && this.Document.Body != null)
                {
                    // Scrolling to the body's full scroll height lands on the newest message.
                    this.Document.Window.ScrollTo(0, this.Document.Body.ScrollRectangle.Height);
                }
            };

            if (this.InvokeRequired)
            {
                this.Invoke(action);
            }
            else
            {
                action();
            }
        }

    }
}
