/*
 * Drives the chat page rendered in a COM HTML document. AddContent rebuilds the whole body from
 * the given fragments. It appends a typing notifier when IsBuddyWriting is set, and
 * TypingNotifyType picks whether that notifier has any markup. AddStyles writes font CSS into the
 * page's first stylesheet, and ScrollToBottom moves the view to the end. The two text getters read
 * the current selection or the body's plain text. Every member checks the stored document for
 * null, so after Dispose they do nothing or return an empty string.
 */
namespace GUI.WPF.Chat
{
    #region system

    using System;
    using System.IO;

    #endregion

    #region

    using GUI.Infrastructure;
    using GUI.Properties;

    #endregion

    #region 3-rd party

    using mshtml;
    using NLog;

    using ElleLia;
    using CommunicationProviders.Providers;
    using ElleLia.Common;
    using ElleLia.Providers;

    #endregion

    public class WebDocument : IChatDocument, IDisposable
    {
        #region props

        /// <summary>
        /// Appended to an eight-digit yyyyMMdd date stamp, so each calendar day gets its own
        /// extended-log file.
        /// </summary>
        private const string ExtLogFileName = "_OGLog.txt";

        /// <summary>
        /// The document that every member works on; it becomes null after Dispose.
        /// </summary>
        private IHTMLDocument2 _document;

        #region IChatDocument Members

        /// <summary>
        /// Read only by AddContent while IsBuddyWriting is true; only the three Writing kinds add
        /// notifier markup.
        /// </summary>
        public NotifyTypingMessageType TypingNotifyType { get; set; }

        /// <summary>
        /// A plain flag that does not redraw anything; a change shows up on the next AddContent
        /// call.
        /// </summary>
        public bool IsBuddyWriting
        {
            get { return _buddyWriting; }
            set
            {
                _buddyWriting = value;
            }
        }

        #endregion

        private string _styledDocument;

        #region Field data

        private bool _buddyWriting;

        private readonly Logger RLogger;

        private readonly string _writeTypingNotifier;
        #endregion

        #endregion

        #region constructors

        public WebDocument(IHTMLDocument2 document)
        {
            _styledDocument = string.Empty;
            RLogger = LogManager.GetCurrentClassLogger();

            // The Images resource string is a format template that takes the notifier folder path;
            // the result is built once and reused as raw HTML by AddContent.
            _writeTypingNotifier = string.Format(Images.WritingTypingMessageNotyfier, ApplicationFolders.TypingMessageNotyfier);

            _document = document;
        }
        #endregion

        #region methods

        /// <summary>
        /// Appends msg as one line to the day's file in GWTalkProfilerFolder, but only when
        /// ExtendetLogging is on; otherwise it writes nothing.
        /// </summary>
        private void LoggingInFile(string msg)
        {
            if (ApplicationParametr.ExtendetLogging)
            {
                var logFileName = DateTime.Now.ToString("yyyyMMdd") + ExtLogFileName;
                var dirPath = ApplicationFolders.GWTalkProfilerFolder;
                var logFilePath = Path.Combine(dirPath, logFileName);
                // Append mode creates the file if it is missing and keeps earlier entries;
                // disposing the writer closes the file after each message, so the next call can
                // open it again.
                using (var stream = new StreamWriter(logFilePath, true))
                {
                    stream.WriteLine(msg);
                }
            }
        }

        #region IChatDocument Members

        /// <summary>
        /// Измненение страницы чата с ног до головы:) (лень изобретать что то интеллегентное)
        /// </summary>
        /// <param name="content"></param>
        public void AddContent(params string[] content)
        {
            // In test mode the page is left untouched.
            if (ApplicationParametr.ForTest == true)
                return;

            // A document without a body, for example one not yet loaded, makes the call do
            // nothing.
            if (_document != null && _document.body != null)
            {
                //Очистка тега body
                _document.body.innerHTML = string.Empty;
                // собственно реализация
                foreach (string item in content)
                    _document.body.innerHTML += item;

                // The notifier is added after all content fragments, so it always ends up last in
                // the body.
                if (_buddyWriting)
                {
                    string typingMessage = string.Empty;

                    // Writing, WritingAsAngry and WritingAsCat share one notifier; Reading and any
                    // other value leave typingMessage empty, so the append below adds nothing.
                    switch (TypingNotifyType)
                    {
                        case NotifyTypingMessageType.Writing:
                        case NotifyTypingMessageType.WritingAsAngry:
                        case NotifyTypingMessageType.WritingAsCat:
                            typingMessage = _writeTypingNotifier;
                            break;
                        case NotifyTypingMessageType.Reading:
                            break;
                        default:
                            break;
                    }

                    _document.body.innerHTML += typingMessage;
                }

                //Запись содержимого страницы в лог
                HTMLDocument htmlDocument = _document as HTMLDocument;
                // The page is logged only when the COM object can also be cast to the HTMLDocument
                // class interface.
                if (htmlDocument != null)
                {
                    // Goes through dynamic because the collection from all.tags is untyped; the
                    // logged markup is the first body element, including any notifier appended
                    // above.
                    dynamic pageElement = ((dynamic)_document.all.tags("body")).item[0];
                    LoggingInFile(pageElement.innerHTML);
                }
            }
        }

        public void AddStyles()
        {
            if (ApplicationParametr.ForTest == true)
                return;

            // Font settings are fetched outside the try block, so an exception here reaches the
            // caller instead of being logged.
            GarviDex.Objects.TorbeLioMessagingFonts customUserFonts = GwtalkProfile.Instance.GetFontSettings();

            try
            { 
                if (_document != null && _document.body != null)
                {
                    string fontSetting = String.Empty;
                    int numberOfStyleSheets = _document.styleSheets.length;

                    IHTMLStyleSheet currentSheet;

                    // A page without stylesheets gets a new one, created here with index 1;
                    // otherwise the first existing sheet is reused.
                    if (numberOfStyleSheets == 0)
                    {
                        currentSheet = _document.createStyleSheet(String.Empty, numberOfStyleSheets + 1);
                    }
                    else
                    {
                        currentSheet = _document.styleSheets.item(0) as IHTMLStyleSheet;
                    }

                    // When the profile has custom fonts, CssMaker builds the CSS; otherwise the
                    // stored ChatPageStyle setting is used.
                    if (customUserFonts._customFontsAvailable)
                    {
                        CssMaker cssMaker = new CssMaker(customUserFonts);
                        fontSetting = cssMaker.CssText;                    
                    }
                    else
                    {
                        fontSetting = Settings.Default.ChatPageStyle;
                    }

                    // Assigning cssText replaces every rule in that sheet, so calling AddStyles
                    // again rewrites it instead of stacking rules.
                    currentSheet.cssText = fontSetting;
                }
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
            }
        }

        public void ScrollToBottom()
        {
            if (ApplicationParametr.ForTest == true)
                return;

            if (_document != null && _document.parentWindow != null && _document.body != null)
            {
                try
                {
                    // scrollHeight is the full content height; a value that is not an int throws
                    // on the cast and is logged below.
                    int scrollHeight = (int)_document.body.getAttribute("scrollHeight", 0);
                    // Scrolling to the content height puts the view at the bottom and resets the
                    // horizontal position to 0.
                    _document.parentWindow.scrollTo(0, scrollHeight);
                }
                catch (Exception ex)
                {
                    RLogger.Log(LogLevel.Error, ex);
                }
            }
        }

        /// <summary>
        /// Returns an empty string when there is no document, when the selection is not a text
        /// range, when its text is null, or when a COM call throws.
        /// </summary>
        public string GetSelectedText()
        {
            string result = string.Empty;

            if (_document != null)
            {
                try
                {
                    IHTMLSelectionObject selection = _document.selection;

                    if (selection != null)
                    {
                        var range = selection.createRange() as IHTMLTxtRange;

                        if (range != null && range.text != null)
                        {
                            return range.text;
                        }
                    }
                }
                catch (Exception ex)
                {
                    RLogger.Log(LogLevel.Error, ex);
                }
            }
            return result;
        }

        /// <summary>
        /// innerText gives the body as plain text without markup. Unlike the rendering methods,
        /// this runs in test mode too.
        /// </summary>
        public string GetAllChatText()
        {
            try
            {
                if (_document != null && _document.body != null)
                {
                    if (!string.IsNullOrEmpty(_document.body.innerText))
                        return _document.body.innerText;
                }
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
            }

            return string.Empty;
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Only clears the reference; after that, every method sees null and skips its work.
        /// </summary>
        public void Dispose()
        {
            if (_document != null)
            {
                _document = null;
            }
        }

        #endregion
        #endregion methods
    }
}
