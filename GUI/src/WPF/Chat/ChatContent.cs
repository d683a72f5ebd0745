/*
 * Keeps one conversation's history in two parts, older messages loaded from storage and messages
 * from the current session, and renders them as HTML into an attached IChatDocument. The
 * parameterized constructor sets up scripting, smiles and both history collections, then loads the
 * last stored messages if the profile asks for it. Rendering does nothing until InitDocument
 * attaches a document, and it runs on the UI thread when needed. Context-menu and copy commands
 * read the clicked element or the document's text on demand. The constructor subscribes to a
 * static OpenGraph event, so Dispose is needed to unsubscribe and to release the document and
 * script.
 */
using Localization = Locale.Localization;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using GUI.Controls.Chat;
using GUI.Controls.Chat.ChatPageHistory;
using GUI.Controls.Chat.Smiles;
using GUI.Controls.Smiles;
using GUI.WPF.Chat.Commands;
using GUI.WPF.Chat.ViewModel;
using PelnoTro.UI.Control.TimeLine.Command;
using mshtml;
using ElleLia.Enums;
using ElleLia.OpenGraph;
using ElleLia.Providers;
using GUI.Infrastructure;
using System.IO;
using DataStore.Operations;
using NLog;
using Locale;
using System.Windows.Forms;

namespace GUI.WPF.Chat
{
	public class ChatContent : IDisposable
	{
		/// <summary>
		/// Used when the profile's recent-message setting does not parse as an integer.
		/// </summary>
		private const int RLastHistoryItemsCount = 5;
 		/// <summary>
 		/// Placed between old and current history only when the old history HTML is non-empty.
 		/// </summary>
 		private const string RSeparatorHtml = "<hr size=\"1\" color=\"#d9d9d9\">";
		
		#region Member

        /// <summary>
        /// Null until InitDocument; IsInited, the copy commands and rendering all check it, and
        /// Dispose sets it back to null.
        /// </summary>
        private IChatDocument _document;
        
        /// <summary>
        /// FillMenu passes RemoteName and RemoteAddress to some commands as they are at that
        /// moment, so the parameterized constructor clears and refills this after setting them,
        /// since the default constructor filled it while both were still null.
        /// </summary>
        private readonly ObservableCollection<MenuItemViewModel> _menuItems;

		private static readonly string RApplicationPath;
		private static readonly string RSystemMessageName;

    	private readonly Logger _logger;
    	private readonly ContactListMethods _storage;
        
        /// <summary>
        /// False during the initial history load and while the OpenGraph handler rebuilds, so
        /// events raised in those windows are ignored; it also stays false after the default
        /// constructor alone.
        /// </summary>
        private bool _isLoad;

    	private object _tag;


		#endregion



		#region Properties
		public HistoryItemsRestricted OldHistory { get; private set; }

		public HistoryItems CurrentHistory { get; private set; }

		public SmilesConverter SmilesConverter { get; private set; }

		public ScriptingHelper Script { get; private set; }

        public bool IsInited
        {
            get { return _document != null; }
        }
        
        public string RemoteName { get; private set; }

        public string RemoteAddress { get; private set; }

        public object ChatElement 
		{
			get { return _tag; }
		    // Each command reads the element through GetLinkForOpen, so every command re-evaluates
		    // CanExecute whenever the element changes.
		    set
		    {
		        _tag = value;
                foreach (MenuItemViewModel item in _menuItems)
                {
                    if(item.Command != null)
                        item.Command.UpdateCanExecute();
                }
            }
		}

		public ObservableCollection<MenuItemViewModel> MenuItems
		{
			get { return _menuItems; }
		}

    	public BuddyType ChatType { get; private set; }

    	public ICommand CopyInByffer { get; private set; }

    	public ICommand CopyAllInByffer { get; private set; }
    	#endregion

        #region Constructor
		public ChatContent()
		{
            _logger = LogManager.GetCurrentClassLogger();
		    _storage = ContactListMethods.Instance;

		    _menuItems = new ObservableCollection<MenuItemViewModel>();
			FillMenu();
            OpenGraphHtmlTool.OnParceResponce += OpenGraphHtmlTool_OnParceResponce;
		}

        /// <summary>
        /// Regenerates the cached HTML of both histories and re-renders, so content produced by the
        /// OpenGraph parse shows up; _isLoad is cleared meanwhile so nested raises are skipped.
        /// </summary>
        void OpenGraphHtmlTool_OnParceResponce()
        {
            if (_isLoad)
            {
                _isLoad = false;
                OldHistory.RebuildRestrictedHtmlCache();
                CurrentHistory.RebuildHtmlCache();
                RefreshContent();
                _isLoad = true;
            }
        }

		/// <summary>
		/// The five file commands share GetLinkForOpen; the two text commands copy the selection or
		/// the whole chat.
		/// </summary>
		private void FillMenu()
		{
			MenuItemViewModel item;

			#region file part

			item = new MenuItemViewModel();
			item.Title = Localization.GetString("OpenAttachmentsCommandText");
			item.Command = new OpenLinkCommand(GetLinkForOpen,item);
			_menuItems.Add(item);
			
            item = new MenuItemViewModel();
			item.Title = Localization.GetString("OpenAttachmentsInDropBoxCommandText");
			item.Command = new OpenFileFromDropBoxCommand(GetLinkForOpen, RemoteName, RemoteAddress, item);
			_menuItems.Add(item);

            item = new MenuItemViewModel();
            item.Title = Localization.GetString("ViewAttachmentsInDropBoxCommandText");
            item.Command = new OpenInDropBoxCommand(GetLinkForOpen, item);
            _menuItems.Add(item);

            item = new MenuItemViewModel();
            item.Title = Localization.GetString("RequestAttachmentCommandText");
            item.Command = new DownloadDromDropBoxCommand(GetLinkForOpen, RemoteName, RemoteAddress, item);
            _menuItems.Add(item);

            item = new MenuItemViewModel();
            item.Title = Localization.GetString("CopyURLCommandText");
            item.Command = new CopyLinkCommand(GetLinkForOpen, item);
            _menuItems.Add(item);

            #endregion

            #region text part

            item = new MenuItemViewModel();
			item.Title = ChatLocalization.Instance.Copy;
			item.Command = new ClipboardCommand(GetCopyText);
			_menuItems.Add(item);

			item = new MenuItemViewModel();
			item.Title = ChatLocalization.Instance.CopyAll;
			item.Command = new ClipboardCommand(GetAllTextForCopy);
			_menuItems.Add(item);


			#endregion

		}

		/// <summary>
		/// Only an anchor yields its href; any other element, or none, yields an empty string for
		/// the commands.
		/// </summary>
		private string GetLinkForOpen()
		{
			IHTMLAnchorElement link = ChatElement as IHTMLAnchorElement;
			if(link != null)
			{
				return link.href;
			}
			return string.Empty;
		}

        #endregion

		#region Methods

		/// <summary>
		/// SetupSmiles must run before history is loaded, because each history item is built with
		/// SmilesConverter.
		/// </summary>
		public ChatContent(string remoteName, string remouteAddress,BuddyType type): this()
		{
			RemoteName = remoteName;
			RemoteAddress = remouteAddress;
			ChatType = type;
			_menuItems.Clear();
			FillMenu();

			Script = new ScriptingHelper(RemoteName, RemoteAddress);

			CurrentHistory = new HistoryItems();
			SetupSmiles();
            OldHistory = new HistoryItemsRestricted(GetLastHistoryItemsCount());

            CopyInByffer = new ClipboardCommand(GetCopyText);
            CopyAllInByffer = new ClipboardCommand(GetAllTextForCopy);

            _isLoad = false;
			CheckHistory();
            _isLoad = true;
		}

		/// <summary>
		/// Refetches as many stored records as are now shown: with 3 current and 5 old items, the
		/// last 8 are loaded into a fresh OldHistory and CurrentHistory starts empty.
		/// </summary>
		public void ReloadHistory()
		{
			var count = CurrentHistory.Count + OldHistory.Count;
            CurrentHistory = new HistoryItems();
            OldHistory = new HistoryItemsRestricted(count);
			var history = GetContactHistory(count);
			BuildHistory(history);
		}

		private string GetCopyText()
		{
			string result = string.Empty;
			if(_document != null)
			{
				result = _document.GetSelectedText();
			}
			return result;
		}

		private string GetAllTextForCopy()
		{
			string result = string.Empty;
			if(_document != null)
			{
				result = _document.GetAllChatText();
			}
			return result;
		}

		/// <summary>
		/// History is preloaded only when the profile's messaging window has showing history turned
		/// on.
		/// </summary>
		private void CheckHistory()
		{
			if(GwtalkProfile.Instance.Profile.MessagingWindow._showHistory)
			{
				FillFromHistory();
			}
		}

		private void FillFromHistory()
		{
			int lastItemsCount = GetLastHistoryItemsCount();
			var history = GetContactHistory(lastItemsCount);
			BuildHistory(history);
		}

		/// <summary>
		/// An empty list adds nothing and causes no refresh; a direction outside the three cases
		/// gets an empty name.
		/// </summary>
		private void BuildHistory(List<GUI.Controls.IMHistoryItem> history)
		{
			if(history.Count > 0)
			{
				List<ChatText> chatTexts = new List<ChatText>();
				foreach (var item in history)
				{
					string buddyName = string.Empty;
					switch (item.MessageDirection)
					{
						case MessageType.Incoming:
							{
								buddyName = RemoteName;
								break;
							}
						case MessageType.Outgoing:
							{
								// Outgoing messages use the display name, falling back to the
								// profile's full name when it is empty.
								buddyName = string.IsNullOrEmpty(GwtalkProfile.Instance.Profile.MessagingWindow._displayname) ? GwtalkProfile.Instance.Profile.FullName : GwtalkProfile.Instance.Profile.MessagingWindow._displayname;
								break;
							}
						case MessageType.System:
							{
								buddyName = RSystemMessageName;
								break;
							}
					}

					chatTexts.Add(new ChatText(item.MessageBudy, buddyName, item.MessageDate, item.MessageDirection));
				}
				AddOldHistory(chatTexts.ToArray());
			}
		}

		/// <summary>
		/// All items are converted and added first, then the content is rendered once.
		/// </summary>
		public void AddOldHistory(params ChatText[] chatTextItems)
		{
			BaseHistoryItem historyItem;
			foreach (var chatText in chatTextItems)
			{
				historyItem = HistoryItemFactory.GetHistoryItem(chatText, SmilesConverter);
				OldHistory.AddHistoryItem(historyItem);
			}
			RefreshContent();
		}

		private void RefreshContent()
		{
			// The HTML is read inside the action, so it reflects the history at the moment the UI
			// thread runs it.
			Action action = () =>
			{
				var oldHistr = OldHistory.Html;
				var newHistr = CurrentHistory.Html;
				if (_document == null)
					return;

				// Styles are added on every refresh, before the content.
				_document.AddStyles();

				if (string.IsNullOrEmpty(oldHistr))
				{
					_document.AddContent(newHistr);
				}
				else
				{
					_document.AddContent(oldHistr, RSeparatorHtml, newHistr);
				}

				_document.ScrollToBottom();
			};

			// The document is touched only on the UI thread; callers on other threads are
			// marshalled through WindowsInvoker.
			if (WindowsInvoker.InvokeRequired())
			{
				WindowsInvoker.Invoke(action);
			}
			else
			{
				action();
			}
		}

		private List<GUI.Controls.IMHistoryItem> GetContactHistory(int countRecords)
		{
			// The chat type's enum name is passed as the type filter, and countRecords limits how
			// many recent records come back.
			var res = _storage.HistoryMap.GetLastImHistoryForRemoteContact(RemoteAddress, ChatType.ToString(), countRecords);
			return FillHistoryItems(res);
		}

		private List<GUI.Controls.IMHistoryItem> FillHistoryItems(IEnumerable<DataStore.History> history)
		{
			List<GUI.Controls.IMHistoryItem> result = new List<GUI.Controls.IMHistoryItem>();
			foreach (var item in history)
			{
				// A record without an event time is stamped with the current time.
				var newItem = new GUI.Controls.IMHistoryItem(item.Text, GetStatusIMHistoryMessage(item), item.Event_Time ?? DateTime.Now);
				result.Add(newItem);
			}
			return result;
		}

		private MessageType GetStatusIMHistoryMessage(DataStore.History item)
		{
            const bool withIgnoreCase = true;
			MessageType result;
            // Case-insensitive, so "outgoing" gives Outgoing; a status that does not parse is
            // treated as Incoming.
            if (!Enum.TryParse(item.Event_Status, withIgnoreCase, out result))
			{
				result = MessageType.Incoming;
			}
			return result;
		}

		private int GetLastHistoryItemsCount()
		{
			int lastItemsCount;
	
			// "20" gives 20, while an empty or non-numeric value gives 5.
			if(!int.TryParse(GwtalkProfile.Instance.Profile.MessagingWindow._numberRecentMessages, out lastItemsCount))
				lastItemsCount = RLastHistoryItemsCount;
			return lastItemsCount;
		}

		private void SetupSmiles()
		{
			try
			{
				// If loading fails the error is logged and SmilesConverter stays null, which is
				// then passed on to the history item factory.
				SmilesConverter = new SmilesConverter(SmilesLoader.GetSmileList(), RApplicationPath);
			}
			catch (Exception ex)
			{
				_logger.Error(ex);
			}
		}
		#endregion

        #region Public Methods

        /// <summary>
        /// Initializes the document.
        /// </summary>
        /// <param name="document">Chat document</param>
		public void InitDocument(IChatDocument document)
        {
			// Existing history is rendered straight away into the new document.
			_document = document;
			RefreshContent();
        }

		/// <summary>
		/// Returns true when CurrentHistory refuses the item and it is put into OldHistory instead.
		/// </summary>
		public bool AppendContent(ChatText chatText)
		{
			bool result = false;
			BaseHistoryItem historyItem = HistoryItemFactory.GetHistoryItem(chatText, SmilesConverter);
			if (CurrentHistory.CanAddHistoryItem(historyItem))
			{
				CurrentHistory.AddHistoryItem(historyItem);
			}
			else
			{
				OldHistory.AddHistoryItem(historyItem);
				result = true;
			}
			if (_document != null)
			{
				// A new message clears the typing indicator; without a document the item is stored
				// and shown later by InitDocument.
				_document.IsBuddyWriting = false;
				RefreshContent();
			}
			return result;
		}

        /// <summary>
        /// The three writing kinds set the indicator type and show it; any other value hides it.
        /// Nothing happens without a document.
        /// </summary>
        internal void ChatTypingNotify(NotifyTypingMessageType notifyTypingMessageType)
        {
            if (_document == null)
            {
                return;
            }

            switch (notifyTypingMessageType)
            {
                case NotifyTypingMessageType.WritingAsAngry:
                case NotifyTypingMessageType.WritingAsCat:
                case NotifyTypingMessageType.Writing:
                    _document.TypingNotifyType = notifyTypingMessageType;
                    _document.IsBuddyWriting = true;
                    break;
                default:
                    _document.IsBuddyWriting = false;
                    break;
            }

            RefreshContent();
        }

		#endregion
		#region IDisposable members

		/// <summary>
		/// Script is disposed but left referenced; the static event is always unsubscribed so the
		/// instance is no longer called back.
		/// </summary>
		public void Dispose()
		{
			if (_document != null)
			{
				_document.Dispose();
				_document = null;
			}
			if (Script != null)
			{
				Script.Dispose();
			}
			OpenGraphHtmlTool.OnParceResponce -= OpenGraphHtmlTool_OnParceResponce;
		}
		#endregion


		static ChatContent()
		{
			RApplicationPath = string.Format("file://{0}{1}", Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), Path.DirectorySeparatorChar);
			RSystemMessageName = "System";
		}
	}
}
