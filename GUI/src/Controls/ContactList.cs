/*
 * Hosts a contact grid with a search box and filter and sort buttons, and turns the grid's
 * context-menu and click events into storage operations, dialogs and this control's own public
 * events. The constructor builds the child controls, wires grid events to handlers or to outward
 * events, restores the saved search filter and subscribes to two events of the shared
 * ContactListMethods storage; Dispose removes those subscriptions. Removals and moves first
 * confirm with the user, then call the storage, and removals run inside a modal wait window. The
 * collapsed and offline-hidden category sets are written to the profile as comma-separated
 * strings. Sorting changes pass a license check before the grid is updated and the sort button
 * images are swapped.
 */
namespace GUI.Controls
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Text;
    using System.Windows;
    using System.Windows.Forms;
    using System.Windows.Forms.Integration;
    using ContactListControls;
    using ContactListControls.Actions;
    using ContactListControls.DataBinding;
    using DataStore;
    using DataStore.Operations;
    using DataStore.SearchFilter;
    using GUI.ChatManagement;
    using GUI.Controls.Service;
    using GUI.Forms;
    using GUI.Forms.MergeContatcts;
    using GUI.Import;
    using GUI.Infrastructure;
    using GUI.WPF;
    using GUI.WPF.ContactDetails;
    using GUI.WPF.ContactDetails.View;
    using GUI.WPF.ContactDetails.ViewModel;
    using GUI.WPF.ContactHistory.View;
    using GUI.WPF.ContactPriorityAction;
    using GUI.WPF.Presenters;
    using GUI.WPF.StaticTools;
    using GUI.WPF.ViewModel;
    using Locale;
    using Localization = Locale.Localization;
    using NLog;
    using ElleLia.Abstract;
    using ElleLia.Common;
    using SkyLock;
    using Tools.Base.GUI.Controls;
    using MessageBox = System.Windows.MessageBox;

    public partial class ContactList : UserControl, IRequestsOfCommunicationActions
    {
        #region [ Private Class Members ]

        /// <summary>
        /// Used only in Dispose, to log an exception thrown while disposing the child components so
        /// that the storage unsubscription after it still runs.
        /// </summary>
        private static readonly NLog.Logger RLogger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Created in the constructor after InitializeComponent, because it is registered in the
        /// components container and is disposed with it. SetupTooltips clears and refills it, and
        /// SetSortingButton replaces the sort button's text.
        /// </summary>
        private readonly ToolTip uiMainToolTip;

        /// <summary>
        /// Holds the community import form while it is open, or null. ImportFromGwCommunityOnClick
        /// uses null to choose between creating a form and activating the existing one, and
        /// GwCommFormClosed resets it to null.
        /// </summary>
        private GUI.Forms.FrmImportFromGWCommunity _uiGwCommunityForm;

        /// <summary>
        /// Backing value for Attached. The setter also copies the value into the grid's
        /// InAttachedState.
        /// </summary>
        private bool _attached;

        /// <summary>
        /// The shared storage instance. It is set in the constructor before InitStoregeEvent
        /// subscribes to it, and every lookup, removal, move, pin and flag in this control goes
        /// through it.
        /// </summary>
        private readonly DataStore.Operations.ContactListMethods _storage;

        /// <summary>
        /// Owns the timers, the custom buttons and the tooltip. Dispose releases them all together.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip uiControlsPanel;
        private System.Windows.Forms.Timer timSearch;
        private System.Windows.Forms.Timer timToolTip;
        private Tools.Base.GUI.Controls.SearchTextBox uiSearchFilter;
        private System.Windows.Forms.SaveFileDialog uiExportContactsDialog;
        private System.Windows.Forms.OpenFileDialog uiImportContactsDialog;
        private System.ComponentModel.BackgroundWorker bgwExport;
        private System.ComponentModel.BackgroundWorker bgwImport;
        private Tools.Base.GUI.Controls.CustomButton uiSearchFilterChoose;
        private Tools.Base.GUI.Controls.CustomButton uiSortingType;
        /// <summary>
        /// The grid that renders, filters, selects and builds context menus. Most user actions
        /// reach this control as events raised by it.
        /// </summary>
        private ContactListControls.ContactsGrid uiContactList;

        #endregion

        #region [ Events Available For Outside ]

        /// <summary>
        /// Raised by UiAttachDettachContactListClick after the settings-save notification has gone
        /// out.
        /// </summary>
        public event AttachedEventHandler OnAttachedStatusChanged;

        /// <summary>
        /// Raised when the grid reports a settings change and when the attach button is clicked,
        /// both through SaveSettingChanges.
        /// </summary>
        public event NeedToSaveSettingsChangesEventHandler OnSaveSettingsChanges;

        public event ExternalContactsImport.ImportCompletedEventHandler OnExternalImportCompleted;

        /// <summary>
        /// These communication events are re-raised through lambdas in SetupHandlers, so
        /// subscribers receive the grid's original sender and arguments. Chat requests do not use
        /// the chat events; they go to ChatCommandsFactory instead.
        /// </summary>
        public event EventRequestOfCommunicationHandler MakeSIPCall;

        public event EventRequestOfCommunicationHandler MakeSkypeCall;

        public event EventRequestOfCommunicationHandler MakePhoneCall;

        public event EventRequestOfCommunicationHandler SendSMS;

        public event EventTweetHandler Tweet;

        public event EventRequestOpenChatHandler OpenChat;

        public event EventRequestOpenGroupChatHandler OpenGroupChat;

        public event EventRequestOfCommunicationHandler SendFile;

        #endregion

        #region [ Members binded from main form for accounts communication ]

        /// <summary>
        /// Provide access to online accounts.
        /// </summary>
        CommunicationProviders.EventsHandling.EventHandlerContactOnline _accountConnected;

        /// <summary>
        /// Supplied from outside through UpdateOnlineBookDelegate.
        /// ContextMenuClickUpdateOnlineCategory calls it with a category's online address book id
        /// and type title.
        /// </summary>
        UpdateOnlineBook _updateOnlineBook;
        /// <summary>
        /// Backing value for SearchFilter. It is only assigned through the setter, and the setter
        /// replaces None with both contact flags.
        /// </summary>
        SearchAttributeFilter _searchFilter;

        /// <summary>
        /// Use to invoke chat windows creation and etc. Set from GUI.Forms.MainForm.Instance.
        /// </summary>
        public ChatCommandsFactory ChatCommandsFactory { get; set; }

        /// <summary>
        /// Gets and sets contacts search filter
        /// </summary>
        public SearchAttributeFilter SearchFilter
        {
            get { return _searchFilter; }
            set
            {
                // An empty filter would match nothing, so None widens to both kinds. For example,
                // a stored value of 0 becomes OnlyContacts | OnlyBusinessContacts, and any other
                // combination is kept as given.
                _searchFilter = (value == SearchAttributeFilter.None) ? (SearchAttributeFilter.OnlyContacts | SearchAttributeFilter.OnlyBusinessContacts) : value;
            }
        }

        /// <summary>
        /// Use to refresh localized text on dinamic text
        /// </summary>
        public void RefreshText()
        {
            // Forwards to the grid so that the texts it builds at run time are re-read from the
            // current localization.
            uiContactList.RefreshText();
        }
        /// <summary>
        /// Executes contacts search based on search text and search filter
        /// </summary>
        /// <param name="text">The search text</param>
        public void Search(string text)
        {
            // Filters by the given text instead of the search box's text, combined with the
            // current filter flags.
            uiContactList.UpdateFilter(text, SearchFilter);
        }

        /// <summary>
        /// Setup event handlers
        /// </summary>
        private void SetupHandlers()
        {
            // Captures the grid's own handler so that outside code can call it through
            // EventAccountConnected when an account comes online.
            _accountConnected = uiContactList.OnAcountConnected;
            uiContactList.OnSaveSettingsChanges += SaveSettingChanges;
            uiSearchFilter.TextChanged += UiSearchFilterTextChanged;
            uiSearchFilterChoose.Click += SearchFilterChooseClick;
            uiContactList.OnMergeContacts += MergeContacts;
            // Each lambda re-raises the grid event through the matching public event of this
            // control. OnSort below is a private method, not an event.
            uiContactList.MakeSIPCall += (sender, e) => MakeSIPCall(sender, e);
            uiContactList.MakePhoneCall += (sender, e) => MakePhoneCall(sender, e);
            uiContactList.MakeSkypeCall += (sender, e) => MakeSkypeCall(sender, e);
            uiContactList.SendSMS += (sender, e) => SendSMS(sender, e);
            // Single and group chat requests both end in OpenChatCommand. The group variant marks
            // the arguments first.
            uiContactList.OpenChat += OpenChatCommand;
            uiContactList.OpenGroupChat += OpenGroupChatCommand;
            uiContactList.SendFile += (sender, e) => SendFile(sender, e);
            uiContactList.OnSort += (sender, e) => OnSort(sender, e);
            uiContactList.Tweet += (sender, e) => Tweet(sender, e);
            // Both handlers write the grid's category state to the profile as soon as it changes.
            uiContactList.ShowOfflineCategoryChanged += ContactList_ShowOflineCategoryChanged;
            uiContactList.CollapseCategoryChanged += ContactList_CollapseCategoryChanged;
        }

        private void ContactList_CollapseCategoryChanged(object sender, EventArgs e)
        {

            // Serializes the current set of collapsed category ids, for example {3, 7, 12} becomes
            // "3,7,12", and saves the profile on every change.
            GwtalkProfile.Instance.Profile.CollapsedCategories = CollapsedCategoriesAsString;
            GwtalkProfile.Instance.Save();
        }

        private void ContactList_ShowOflineCategoryChanged(object sender, EventArgs e)
        {
            // Stores the categories whose offline contacts are hidden, joined with commas, and
            // saves the profile at once.
            GwtalkProfile.Instance.Profile.ShowOfflineContactsCategories = DontShowingOfflineContactsCategoriesAsString;
            GwtalkProfile.Instance.Save();
        }

        /// <summary>
        /// Called When SortingType has changed
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event args</param>
        [FeatureId("SortByPresences")]
        private void OnSort(object sender, EventSortArgs e)
        {
            // Without the licensed feature the user sees the not-allowed message and the sorting
            // stays as it was.
            if (!SkyLock.LicenseManager.IsAllowed(SkyLock.AllowedFeature.RSortByPresences))
            {
                StandartMessageBox.ShowMesssageActionNotAllowed();
                return;
            }
            // Goes through the SortingType property, so the grid and the sort button images change
            // together.
            SortingType = e.SortingType;
        }

        /// <summary>
        /// Request the chat command to open active chat window for BUDDY
        /// </summary>
        private void OpenGroupChatCommand(object sender, EventRequestOpenChatArgs e)
        {
            // Sets the flag on the same arguments object before it reaches the single-chat path.
            // This lets ChatCommandsFactory tell group requests apart.
            e.IsGroupChatEvent = true;
            OpenChatCommand(sender, e);
        }

        /// <summary>
        /// Request the chat command to open active chat window for BUDDY
        /// </summary>
        private void OpenChatCommand(object sender, EventRequestOpenChatArgs e)
        {
            // ChatCommandsFactory has to be assigned from outside before any chat request arrives.
            ChatCommandsFactory.CreateNewChatCommand(e);
        }

        /// <summary>
        /// Sends events for opening search filter window
        /// </summary>
        /// <param name="sender">Search filter choose button</param>
        /// <param name="e">Arguments</param>
        private void SearchFilterChooseClick(object sender, EventArgs e)
        {
            // The form gets the current filter and the FilterChanged callback and applies changes
            // through that callback. The using block disposes the form once the modal dialog
            // closes.
            using (FilterForm filterFome = new FilterForm(_searchFilter, FilterChanged))
            {
                filterFome.ShowDialog();
            }                        
        }

        /// <summary>
        /// Called when filter changed
        /// </summary>
        /// <param name="filter">New filter value</param>
        private void FilterChanged(SearchAttributeFilter filter)
        {
            // The setter replaces None first, so the value written to settings and used for
            // filtering is already normalized. The grid is then refiltered with the current search
            // text.
            SearchFilter = filter;
            Properties.Settings.Default.SearchFilter = (int)SearchFilter;
            UpdateSearchFilter();            
        }

        /// <summary>
        /// Setup search filter
        /// </summary>
        private void SetupSearchFilter()
        {
            uiSearchFilter.ShowIconOnEditing = true;
            uiSearchFilter.ShowSearchIcon = true;
            // Restores the flags saved as an int by FilterChanged. A saved 0 passes through the
            // setter and becomes both contact flags.
            SearchFilter = (SearchAttributeFilter) Properties.Settings.Default.SearchFilter;
            // OnlyContacts is always added. For example, a saved OnlyBusinessContacts alone
            // becomes OnlyBusinessContacts | OnlyContacts.
            if ((SearchFilter & SearchAttributeFilter.OnlyContacts) == SearchAttributeFilter.None)
            {
                SearchFilter |= SearchAttributeFilter.OnlyContacts;
            }

        }

        private void SetupTooltips()
        {
            // Clearing first keeps repeated calls, such as those from UpdateAttachButtonIcon, from
            // stacking tooltips. It also resets the sort button to the general RSortingTooltip,
            // replacing the state-specific text set by SetSortingButton.
            uiMainToolTip.RemoveAll();
            uiMainToolTip.ShowAlways = true;
            uiMainToolTip.SetToolTip(uiSortingType, Localization.GetString("RSortingTooltip"));
            uiMainToolTip.SetToolTip(uiSearchFilterChoose, Localization.GetString("RFilterTooltip"));
        }

        /// <summary>
        /// Refilters on every text change rather than after a delay.
        /// </summary>
        void UiSearchFilterTextChanged(object sender, EventArgs e)
        {
            UpdateSearchFilter();
        }

        private void UpdateSearchFilter()
        {
            // The single place where the search box's text and the filter flags are sent to the
            // grid together.
            uiContactList.UpdateFilter(uiSearchFilter.Text, SearchFilter);            
        }

        /// <summary>
        /// Update active accounts book
        /// </summary>
        public UpdateOnlineBook UpdateOnlineBookDelegate 
        {
            get { return _updateOnlineBook; }
            set { _updateOnlineBook = value; }
        }
        #endregion

        #region [ Constructor ]

        public ContactList()
        {
            // Order matters here. InitializeComponent creates components, which the ToolTip needs,
            // and the controls used by the setup calls. The storage is assigned before
            // InitStoregeEvent subscribes to its events.
            InitializeComponent();
            uiMainToolTip = new ToolTip(components);
            _storage = DataStore.Operations.ContactListMethods.Instance;
            SetComponentText();
            SetupHandlers();
            SetupSearchFilter();
            SetupTooltips();
            InitStoregeEvent();
        }

        /// <summary>
        /// Creates the control and adds it to the container.
        /// </summary>
        /// <param name="container">Container the to add to parent control</param>
        public ContactList(System.ComponentModel.IContainer container)
            :this()
        {
            // Registers this control with the container, so the container disposes it with its
            // other components.
            container.Add(this);
        }

        #endregion

        #region [ Events Handling For Outside Requests ]

        /// <summary>
        /// Use to set attached state
        /// </summary>
        public bool Attached
        {
            set 
            {
                _attached = value;
                // The grid keeps its own copy of the attached state, so both are set on every
                // assignment.
                uiContactList.InAttachedState = value;
            }
            get { return _attached; }
        }

        /// <summary>
        /// Provide context menu with actions for contactId.
        /// </summary>
        /// <param name="contactId">Contact id for whose context menu is returned</param>
        /// <returns>Actions present for contact.</returns>
        public System.Windows.Forms.ContextMenuStrip GetContactContextMenu(long contactId)
        {
            // The grid builds the menu for the given contact id.
            return uiContactList.GetContextMenu(contactId);
        }

        /// <summary>
        /// Returns the grid handler captured in SetupHandlers.
        /// </summary>
        public CommunicationProviders.EventsHandling.EventHandlerContactOnline EventAccountConnected
        {
            get { return _accountConnected; }
        }

        #endregion

        public void UpdateAttachButtonIcon()
        {
            // Only reapplies the tooltips through SetupTooltips.
            SetupTooltips();
        }

        public void DataBind()
        {
            // Forwards to the grid so that it reloads its bound data.
            uiContactList.DataBind();            
        }

        #region Storage event handlers

        /// <summary>
        /// Init storage events handlers
        /// </summary>
        private void InitStoregeEvent()
        {
            // These subscriptions last for the control's lifetime. UnInitStoregeEvent, called from
            // Dispose, removes them.
            _storage.ContactHasHistoryEvent += CallBackDeleteHistory;
            _storage.PresenceUpdateEvent += RaiseNotificationForPresenceUpdateEvent;
        }

        /// <summary>
        /// UnInit storage events handlers
        /// </summary>
        private void UnInitStoregeEvent()
        {
            // Guards the unsubscription when the storage field is unset.
            if (_storage != null)
            {
                _storage.ContactHasHistoryEvent -= CallBackDeleteHistory;
                _storage.PresenceUpdateEvent -= RaiseNotificationForPresenceUpdateEvent;
            }
        }

        private void RaiseNotificationForPresenceUpdateEvent(object sender, DataStore.Events.ContactChangeBuddyStatusArgs e)
        {
            // Pop-ups are shown only when the profile setting for pinned-contact notifications is
            // on.
            if (!GwtalkProfile.Instance.Profile.App.ActivatePopupNotifyPinnedContacts)
            {
                return;
            }

            // The text has the form "<display name> in <presence status> status: <buddy type>",
            // filled from the event arguments.
            string message  = String.Format("{0} in {1} status: {2}", e.ContactDisplayName, e.PresenceStatus, e.BuddyType);

            // Wrapped in an action so it can run either directly or marshalled to the UI thread.
            Action showAction = () =>
            {
                GUI.Notifications.MessageNotify messageNotify;
                messageNotify = new GUI.Notifications.MessageNotify(message);
                GUI.Notifications.Notification.Show(messageNotify); 
            };

            // Opens popup notification 
            // Asks access to the form, in context of which popup notification would be opened
            if (WindowsInvoker.InvokeRequired())
            {
                // Used when the storage raises the event off the UI thread, because the
                // notification window has to be created on it.
                WindowsInvoker.Invoke(showAction);
            }
            else
            {
                showAction();
            }            
        }
        #endregion

        #region Settings

        public string CollapsedCategoriesAsString
        {
            get
            {
                // Joins the grid's collapsed category ids with the default comma separator.
                return ConvertEnumerableToString(uiContactList.CollapsedCategories);
            }
            set
            {
                // Splits on commas and parses each piece as a long. Pieces that are not numbers
                // are dropped, so "" becomes an empty set and "3,x,7" becomes {3, 7]. The parse is
                // lazy and runs when the grid enumerates the result.
                var splitString = value.Split(new[] { ',' });
                uiContactList.CollapsedCategories = ConvertStringsToLongs(splitString);
            }
        }

        public string DontShowingOfflineContactsCategoriesAsString
        {
            get
            {
                return ConvertEnumerableToString(uiContactList.DontShowingOfflineContactsCategories, ",");
            }
            set
            {
                // Unlike the collapsed set, the pieces are kept as strings and added to a new
                // InvisibleCategoriesList, which replaces the grid's list.
                var splitString = value.Split(new[] { ',' });
                var invisibleCategoriesList = new InvisibleCategoriesList();
                invisibleCategoriesList.AddRange(splitString);
                uiContactList.DontShowingOfflineContactsCategories = invisibleCategoriesList;
            }
        }

        public SortingType SortingType
        {
            get { return uiContactList.SortingType; }
            set
            {
                // Updates the grid first, then swaps the button images and tooltip to match the
                // new value.
                uiContactList.SortingType = value;
                SetSortingButton();
            }
        }
        #endregion

        #region Local Methods
        private string ConvertEnumerableToString<T>(IEnumerable<T> enumerable)
        {
            // Uses a comma, the same separator that the setters split on.
            return ConvertEnumerableToString(enumerable, ",");
        }


        private string ConvertEnumerableToString<T>(IEnumerable<T> enumerable, string separate)
        {
            StringBuilder sb = new StringBuilder();

            // Materialized once, so that the last element and the loop come from the same
            // sequence.
            var values = enumerable.ToList();

            // A separator is written after every value except the one equal to the last. For
            // example, [1, 2, 3] gives "1,2,3", and an empty sequence gives "".
            var last = values.LastOrDefault();
            foreach (var value in values)
            {
                if (!value.Equals(last))
                {
                    sb.AppendFormat("{0}{1}", value, separate);
                }
                else
                {
                    sb.AppendFormat("{0}", value);
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// A lazy iterator that yields only the strings Int64.TryParse accepts. For example, ["5",
        /// "abc", "9"] yields 5 and 9.
        /// </summary>
        private IEnumerable<long> ConvertStringsToLongs(IEnumerable<string> enumerable)
        {
            foreach (var s in enumerable)
            {
                long number;
                if (Int64.TryParse(s, out number))
                {
                    yield return (long)number;
                }
            }
        }

        /// <summary>
        /// Start import from GW Community
        /// </summary>
        private void ImportFromGwCommunityOnClick(object sender, EventArgs e)
        {
            // Only one import form exists at a time. A second click activates the open form
            // instead of creating another.
            if (_uiGwCommunityForm == null)
            {
                _uiGwCommunityForm = new GUI.Forms.FrmImportFromGWCommunity(DataStore.Operations.ContactListMethods.Instance);

                _uiGwCommunityForm.FormClosed += GwCommFormClosed;
                _uiGwCommunityForm.OnCantShow += GwCommFormCantShow;
                // Loading starts after both handlers are attached, so a close or a failure to show
                // during loading is still handled.
                _uiGwCommunityForm.StartLoad();
            }
            else
            {
                _uiGwCommunityForm.Activate();
            }
        }

        private void GwCommFormClosed(object sender, EventArgs e)
         {
            // The null check covers the case where both the close and cannot-show events fire for
            // the same form. Clearing the field lets the next click create a new form.
            if (_uiGwCommunityForm != null)
            {
                _uiGwCommunityForm.Dispose();
                _uiGwCommunityForm = null;
            }
        }

        private void GwCommFormCantShow(object sender, EventArgs e)
        {
            // A form that cannot be shown is cleaned up the same way as a closed one.
            GwCommFormClosed(sender, e);
        }

        /// <summary>
        /// Import external contacts from dialod call
        /// </summary>
        public void ImportExternalContacts(Form parent, IEnumerable<ContactImportInformation> fromTable, string categoryName)
        {
                // Creates a new importer for each call and forwards its completion event outward
                // through ExternalImportCompleted.
                ExternalContactsImport externalImport = new ExternalContactsImport(parent);
                externalImport.OnExternalContactsImportCompleted += ExternalImportCompleted;
                externalImport.ImportExternalContacts(fromTable, categoryName);
        }

        private void ExternalImportCompleted(object sender, ImportCompletedArgs args)
        {
            // Raised only when something is subscribed.
            if (OnExternalImportCompleted != null)
            {
                OnExternalImportCompleted(sender, args);
            }
        }

        /// <summary>
        /// Send event that need to add new contact
        /// </summary>
        private void ClickAddContact(object sender, EventArgs e)
        {
            AddContact();
        }

        private void ClickContextMenuAddContact(object sender, EventAddContactArgs e)
        {
            // The context-menu path adds the new contact to the clicked category. AddContact uses
            // no category.
            ContactDetailsForm.AddNewContactToCategory(e.CategoryId);
        }

        private void AddContact()
        {
            ContactDetailsForm.AddNewContact();
        }

        /// <summary>
        /// Send event that edit contact is needed
        /// </summary>
        private void ContextMenuClickEditContact(object sender, EventContactArgs e)
        {
            ContactDetailsForm.EditContact(e.ContactId);
        }

        /// <summary>
        /// Raise event that asks to remove selected contacts or categories
        /// </summary>
        private void ClickRemoveContacts(object sender, EventArgs e)
        {
            // Collects the bound ViewItem of each selected row. An empty selection returns at
            // once.
            var selectedItems = uiContactList.SelectedRows.Cast<DataGridViewRow>().Select(item => (ViewItem)item.DataBoundItem).ToList();

            if (selectedItems.Count == 0)
            {
                return;
            }

            // Contacts are removed only when the grid reports that none of the selected contacts
            // is online. Otherwise nothing happens.
            if (uiContactList.IsSelectedContacts(selectedItems))
            {
                if (uiContactList.IsSelectedContactsNotOnline(selectedItems))
                {
                    RemoveContact(selectedItems.Select(c => c.ContactId).ToList());
                }
            }
            else if (uiContactList.IsSelectedCategories(selectedItems))
            {
                // Online address-book categories are filtered out. One remaining category uses the
                // single-category prompt with its own caption, several use the listed prompt, and
                // none does nothing.
                var list = selectedItems.Where(item => item.CategoryType != CategoryType.gwonlineab)
                                        .Select(item => item.CategoryId).ToList();

                if (list.Count == 1)
                {
                    RemoveCategory(list[0]);
                }
                else if (list.Count > 1)
                {
                    RemoveCategories(list);
                }
            }
        }

        /// <summary>
        /// Remove contacts which relates EventContactArgs
        /// </summary>
        /// <param name="e">Contains contactId</param>
        private void ContextMenuClickRemoveContacts(object sender, EventContactsArgs e)
        {
            RemoveContact(e.ContactsId);
        }

        /// <summary>
        /// Remove categories which relates EventCategoryArgs
        /// </summary>
        /// <param name="e">Contains categoryId</param>
        private void ContextMenuClickRemoveCategories(object sender, EventCategoriesArgs e)
        {
            RemoveCategories(e.CategoriesId);
        }

        private void RemoveContact(IEnumerable<long> contactsId)
        {
            // Display names are collected for the confirmation text. An id that no longer resolves
            // is left out of the text but is still passed to RemoveContacts.
            List<DeleteValue> deleteValue = new List<DeleteValue>();

            foreach (long id in contactsId)
            {
                var contact = _storage.GetContactById(id, false);

                if (contact != null)
                {
                    deleteValue.Add(new DeleteValue(contact.Display_Name));
                }
            }

            // Combines the collected names with the localized delete message.
            var msgText = ContactListDeleter.CreateStringDeleteValue(deleteValue, Localization.GetString("RContextMenuContactDeleteMessage"));

            // Shown with an empty caption. Only Yes leads to removal.
            var dialodResult = ShowMessage(msgText, string.Empty);

            if (dialodResult == MessageBoxResult.Yes)
            {
                // The removal does not read the cancel check. DoWithWaitWindow disables the cancel
                // button, so the removal always runs to the end.
                Action<Func<bool>> doAction = cancelCheck => _storage.RemoveContacts(contactsId);

                DoWithWaitWindow(doAction);
            }
        }

        /// <summary>
        /// Remove category which relates EventCategoryArgs
        /// </summary>
        /// <param name="e">Contains categoryId</param>
        private void ContextMenuClickRemoveCategory(object sender, EventCategoryArgs e)
        {
            RemoveCategory(e.CategoryId);
        }

        private void RemoveCategory(long categoryId)
        {
            MessageBoxResult dialodResult = ShowMessage(Localization.GetString("RContextMenuCategoryDeleteMessage"), Localization.GetString("RContextMenuCategoryDeleteCaption"));

            if (dialodResult == MessageBoxResult.Yes)
            {
                // Runs inside the wait window, like the multi-item removals.
                Action <Func <bool> > doAction = cancelCheck => _storage.RemoveCategory(categoryId, false);
                DoWithWaitWindow(doAction);
            }
        }

        /// <summary>
        /// Show WaitWindow with action passed as an argument. WaitWindow cobtain cancel button.
        /// 
        /// </summary>
        /// <param name="action">Action, during of which window shows </param>
        private void DoWithWaitWindow(Action<Func<bool>> action)
        {
            // A WPF window opened from this WinForms control. Its owner is set to the
            // application's main window so it stays with it without being topmost.
            WaitWindow waitWindow = new WaitWindow();

            waitWindow.Topmost = false;
            waitWindow.Owner = System.Windows.Application.Current.MainWindow;
            // Disabled because the removal actions passed in do not check for cancellation.
            waitWindow.CancelButton.IsEnabled = false;

            // The presenter receives the message resource key and the action, and becomes the
            // window's DataContext.
            WaitWindowPresenter waitWindowsPresenter = new WaitWindowPresenter(waitWindow, "RWaitWindowMesage", action, null);
            waitWindow.DataContext = waitWindowsPresenter;                  
            // Lets the WPF window receive keyboard input while it is hosted from a WinForms
            // message loop.
            ElementHost.EnableModelessKeyboardInterop(waitWindow);
            // ShowDialog blocks, so the calling removal method returns only after the wait window
            // closes.
            waitWindow.ShowDialog();

        }

        private void RemoveCategories(IEnumerable<long> categoriesId)
        {
            List<DeleteValue> deleteValue = new List<DeleteValue>();

            foreach (long id in categoriesId)
            {
                var category = _storage.GetCategoryById(id);

                if (category != null)
                {
                    deleteValue.Add(new DeleteValue(category.Category_Title));
                }
            }

            var msgText = ContactListDeleter.CreateStringDeleteValue(deleteValue, Localization.GetString("RContextMenuGroupDeleteMessage"));

            var dialodResult = ShowMessage(msgText, string.Empty);

            if (dialodResult == MessageBoxResult.Yes)
            {
                Action<Func<bool>> doAction = cancelCheck => _storage.RemoveCategories(categoriesId, false);

                DoWithWaitWindow(doAction);
            }
        }

        /// <summary>
        /// The storage calls this to ask whether a contact's chat history should be deleted. The
        /// answers are written into applyDeleteHistories for the storage to read after the call.
        /// Control.Invoke is synchronous, so the answers are set before this method returns on
        /// either path.
        /// </summary>
        private void CallBackDeleteHistory(object sender, Contact contact, ApplyDeleteHistories applyDeleteHistories)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() =>
                {
                    bool applyForAll;
                    // Uses an English format string with the contact's display name and a
                    // localized conversation name.
                    var message = string.Format("Do you want to delete all chat history with " +
                                            "\"{0}\"? Please note that all {1} conversation(s) " +
                                            "will be deleted.", contact.Display_Name, Localization.GetString("RConversationName"));

                    // Shows a Yes/No box with an extra "Apply for all" choice, returned through
                    // applyForAll.
                    MessageBoxResult dialodResult = GUI.WPF.MesageBoxEx.ShowYesNo(
                    null,
                    message,
                    Localization.GetString("Confirm delete"),
                    Localization.GetString("Apply for all"),
                    out applyForAll,
                    MessageBoxImage.Question);

                    // Deletion is accepted only on Yes. Any other result leaves Delete false.
                    applyDeleteHistories.Delete = dialodResult == MessageBoxResult.Yes;

                    applyDeleteHistories.ApplyForAll = applyForAll;
                }));
            }
            else
            {
                
                // The same prompt as the branch above, run directly when already on the UI thread.
                bool applyForAll;
                var message = string.Format("Do you want to delete all chat history with " +
                                            "\"{0}\"? Please note that all {1} conversation(s) " +
                                            "will be deleted.", contact.Display_Name, Localization.GetString("RConversationName"));

                MessageBoxResult dialodResult = GUI.WPF.MesageBoxEx.ShowYesNo(
                    null,
                    message,
                    Localization.GetString("Confirm delete"),
                    Localization.GetString("Apply for all"),
                    out applyForAll,
                    MessageBoxImage.Question);

                applyDeleteHistories.Delete = dialodResult == MessageBoxResult.Yes;

                applyDeleteHistories.ApplyForAll = applyForAll;
            }
        }

        private void ClickAddCategory(object sender, EventArgs e)
        {
        }

        private void ContextMenuClickRenameCategory(object sender, EventCategoryArgs e)
        {
            // A category that no longer exists is ignored.
            Category category = _storage.GetCategoryById(e.CategoryId);

            if (category != null)
            {
                // The create-group window is reused for editing by giving it an edit view model
                // that wraps the existing category.
                EditGroupViewModel editGroupView = new EditGroupViewModel(category);

                CreateGroupWindow win = new CreateGroupWindow();

                win.DataContext = editGroupView;

                win.Owner = System.Windows.Application.Current.MainWindow;

                // Needed for keyboard input in a WPF window opened from WinForms, as in
                // DoWithWaitWindow.
                ElementHost.EnableModelessKeyboardInterop(win);

                win.ShowDialog();
            }
        }

        /// <summary>
        /// Saves the contact's history setting
        /// </summary>
        private void ContextMenuSaveContactHistory(object sender, EventSaveHistoryOfContactArgs e)
        {
            // Stores whether history is kept for the contact, as chosen in the context menu.
            _storage.SaveContactHistory(e.ContactId, e.Save);
        }

        /// <summary>
        /// Open histopy
        /// </summary>
        private void ContextMenuClickShowHistoy(object sender, EventContactArgs e)
        {
            // OpenedHistoryWindows keeps one history window per contact id. An existing window is
            // activated and restored from minimized instead of opening a second one.
            if (ContactHistoryWindow.OpenedHistoryWindows.ContainsKey(e.ContactId))
            {
              ContactHistoryWindow.OpenedHistoryWindows[e.ContactId].Activate();
              ContactHistoryWindow.OpenedHistoryWindows[e.ContactId].WindowState = WindowState.Normal;
            }
            else
            {
                ContactHistoryWindow ContactHistoryWindow = new ContactHistoryWindow(e.ContactId);

                // Registered before Show so that a repeated request finds this window in the
                // registry.
                ContactHistoryWindow.OpenedHistoryWindows.Add(e.ContactId, ContactHistoryWindow);

                ContactHistoryWindow.Show();                                
            }           
        }

        /// <summary>
        /// Changes contact pin status
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e"><see cref="GUI.Controls.EventPinContactArgs"/>Args.</param>
        private void ContextMenuClickPinContact(object sender, EventPinContactArgs e)
        {
            //If contact is already pinned and without flag notification, unpins it
            if (e.ContactMarker == 1)
            {
                // Any marker value other than 1 or 2 falls through to the plain PinContact call at
                // the end.
                _storage.UnpinContact(e.ContactId);
                return;
            }

            //If contact has flag notification pins from changing flag status
            if (e.ContactMarker == 2)
            {
                _storage.PinContactFromFlagStatus(e.ContactId);
                return;
            } 
        
            //Simply pins contact
            _storage.PinContact(e.ContactId);
          
        }

        /// <summary>
        /// Changes contact flag status
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e"><see cref="GUI.Controls.EventPinContactArgs"/>Args.</param>
        private void ContextMenuClickFlagContact(object sender, EventPinContactArgs e)
        {
            //If contact is already flagged without pin notification, unflags it
            if (e.ContactMarker == 2)
            {
                // Any marker value other than 2 or 1 falls through to the plain FlagContact call
                // at the end.
                _storage.UnflagContact(e.ContactId);
                return;
            }

            //If contact has pin notification flags from changing pin status
            if (e.ContactMarker == 1)
            {
                _storage.FlagContactfromPinStatus(e.ContactId);
                return;
            }

            //Simply flags contact
            _storage.FlagContact(e.ContactId);
        }

        private void ContextMenuClickMoveContacts(object sender, EventMoveContactsArgs e)
        {
            MoveContactsWithMerge(e.ContactsId, e.CategoryId);
        }

        private void MoveContactsWithMerge(IEnumerable<long> contactsId, long categoryId)
        {
            // The contacts of the target category are loaded once and compared against every
            // contact being moved.
            var contacts = _storage.GetContactsFromCategory(categoryId, true);

            var movingTargets = new List<long>();

            foreach (var sourceId in contactsId)
            {
                var contact = _storage.GetContactById(sourceId, true);

                // Names match case-insensitively under the current culture. For example, moving
                // "Sales Desk" into a category that holds "sales desk" asks whether to merge the
                // two.
                var sameContact = contacts.FirstOrDefault(p => p.Display_Name.Equals(contact.Display_Name, StringComparison.CurrentCultureIgnoreCase));

                var isContactMerged = false;

                if (sameContact != null)
                {
                    var mergeAskWindow = new GUI.WPF.ContactMergeWindow.AskContactMergeOnMoveWindow(contact, sameContact);

                    mergeAskWindow.ShowDialog();

                    // The contact counts as merged only if the user agrees and MergeInfoProperties
                    // returns a result. A declined or incomplete merge moves the contact normally.
                    if (mergeAskWindow.DialogResult == true)
                    {
                        var mergeForm = new MergeContact(sourceId, sameContact.Id);
                        if (mergeForm.MergeInfoProperties() != null)
                        {
                            isContactMerged = true;
                        }
                    }
                }

                if (!isContactMerged)
                {
                    movingTargets.Add(sourceId);
                }
            }

            // Contacts that were not merged are moved in one storage call, which is skipped when
            // every contact was merged.
            if (movingTargets.Count > 0)
            {
                _storage.MoveContacts(movingTargets, categoryId);
            }
        }

        private void ContextMenuClickUpdateOnlineCategory(object sender, EventCategoryArgs e)
        {
            // Looks up the category to get the online address book id and type title it needs. An
            // unknown id does nothing.
            Category category = _storage.GetCategoryById(e.CategoryId);

            if (category != null)
            {
                // Calls the delegate supplied through UpdateOnlineBookDelegate, which has to be
                // set beforehand.
                _updateOnlineBook(category.onlineAddressBookId, category.Categories_Type.Type_Title);
            }
        }

        public void UpdateOnlineBookStatus(string onlineBookId, OnlineBookStatus bookStatus)
        {
            // The storage finds the category by its online book id. An unknown id leaves the grid
            // unchanged.
            Category onlineBook = _storage.GetOnlineCategory(onlineBookId);
            if (onlineBook != null)
            {
                uiContactList.UpdateOnlineBookStatus(onlineBook, bookStatus);
            }
        }

        /// <summary>
        /// Show message in the main window view.
        /// </summary>
        /// <param name="message">The text of the message</param>
        /// <param name="title">The caption of the message</param>
        private MessageBoxResult ShowMessage(string message, string title)
        {
            // This is the WPF MessageBox, through the alias in the using list. It returns Yes or
            // No for a question box.
            return MessageBox.Show(message, title, MessageBoxButton.YesNo, MessageBoxImage.Question);
        }

       [FeatureId("SortByPresences")]
        private void SortingTypeClick(object sender, EventArgs e)
        {
             if (!SkyLock.LicenseManager.IsAllowed(SkyLock.AllowedFeature.RSortByPresences))
             {
                 StandartMessageBox.ShowMesssageActionNotAllowed();
                 return;
             }
            // Toggles between two states. Unsorted becomes ByPresence, and any other value becomes
            // Unsorted.
            SortingType = SortingType == SortingType.Unsorted ? SortingType.ByPresence : SortingType.Unsorted;
        }

        private void SetSortingButton()
        {
            // Layout and drawing are suspended so the three state images and the tooltip change
            // without visible intermediate states.
            uiSortingType.SuspendLayout();

            Tools.Base.GUI.ControlHelper.SuspendDrawing(uiSortingType);

            switch (SortingType)
            {
                case SortingType.Unsorted:
                    uiSortingType.ActiveState = PelnoTro.Resources.ResourceMap.RUnsortMouseOver;
                    uiSortingType.NormalState = PelnoTro.Resources.ResourceMap.RUnsortNormal;
                    uiSortingType.ClickedState = PelnoTro.Resources.ResourceMap.RUnsortPressed;
                    uiMainToolTip.SetToolTip(uiSortingType, Localization.GetString("RUnsortButtonTooltip"));
                    break;
                case SortingType.ByPresence:
                uiSortingType.ActiveState = PelnoTro.Resources.ResourceMap.RSortMouseOver;
                uiSortingType.NormalState = PelnoTro.Resources.ResourceMap.RSortNormal;
                uiSortingType.ClickedState = PelnoTro.Resources.ResourceMap.RSortPressed;
                uiMainToolTip.SetToolTip(uiSortingType, Localization.GetString("RSortButtonTooltip"));
                break;
                default:
                    // Throws for any other SortingType value. The exception comes out of the
                    // SortingType setter.
                    throw new NotImplementedException($"Sorting type {SortingType} not implemented");
            }

            Tools.Base.GUI.ControlHelper.ResumeDrawing(uiSortingType);

            uiSortingType.ResumeLayout(true);
        }

        private void UiAttachDettachContactListClick(object sender, EventArgs e)
        {
            // The settings-save notification goes out first, then the attach event with fresh
            // arguments.
            AttachedEventArgs args = new AttachedEventArgs();
            SaveSettingChanges(this, e);
            if (OnAttachedStatusChanged != null)
                OnAttachedStatusChanged(args);
        }

        private void SaveSettingChanges(object sender, EventArgs args)
        {
            // Raised only when something is subscribed. It forwards the sender and arguments
            // unchanged.
            if(OnSaveSettingsChanges != null)
            {
                OnSaveSettingsChanges(sender, args);
            }
        }

        private void ContactListMouseLeave(object sender, EventArgs e)
        {
            // Mouse leave, focus loss, leaving a cell, scrolling and opening a context menu all
            // close the contact popup through HideToolTip.
            HideToolTip();
        }

        private void ContactListLostFocus(object sender, EventArgs e)
        {
            HideToolTip();
        }

        private void MouseClickByContactListCell(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        private void MouselLeaveCellContactList(object sender, DataGridViewCellEventArgs e)
        {
            HideToolTip();
        }

        private void ContactListOnContextMenuOpening(object sender, EventArgs e)
        {
            HideToolTip();
        }

        private void uiContactList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A row index of -1 means a header click, which is ignored.
            if (e.RowIndex < 0)
                return;

            DataGridViewRow row = uiContactList.Rows[e.RowIndex];
            ViewItem item = row.DataBoundItem as ViewItem;

            // Only visible rows react. A contact row loads the contact from storage and opens the
            // shared popup for it, and a category row closes the popup.
            if (row.Visible)
            {
                if (item != null && item.IsCategory == false)
                {
                    var contact = _storage.GetContactById(item.ContactId, true);

                    // The popup content lives on the MainViewModel singleton, so the contact is
                    // set before the popup is opened.
                    MainViewModel.Instance.GridPopupContent.Contact = contact;

                    MainViewModel.Instance.GridPopupContent.IsOpen = true;

                }
                else
                {
                    HideToolTip();
                }
            }
            
        }

        private void ScrollContactList(object sender, ScrollEventArgs e)
        {
            HideToolTip();
        }

        private void HideToolTip()
        {
            // The single place where the shared grid popup is closed.
            MainViewModel.Instance.GridPopupContent.IsOpen = false;          
        }

        private void MergeContacts(object sender, EventMergeContactArgs args)
        {
            // Merges the source contact into the destination. A null result means no merge took
            // place and nothing else is done.
            var mergeForm = new MergeContact(args.SourceContactId, args.DestinationContactId);
            var result = mergeForm.MergeInfoProperties();

            if (result != null)
            {
                //handle affected contact details window
                var contactDetailsWindow = System.Windows.Application.Current.Windows.OfType<ContactDetailsWindow>()
                    .Where(w => w.ContactId == result.Contact.Id).FirstOrDefault();

                if (contactDetailsWindow != null)
                {
                    var viewmodel = contactDetailsWindow.DataContext as ContactDetailsViewModel;

                    if (viewmodel != null)
                    {
                        viewmodel.UpdateAfterDrop(result.BuddiesMoved, result.Contact);
                    }
                }
            }
        }

        /// <summary>
        /// Provide category's Id of last clicked category on contact list.
        /// </summary>
        /// <returns>Category's id of last clicked category.</returns>
        public long GetIDSelectedGroup()
        {
            // The grid tracks the last clicked category, and this forwards its id.
            return uiContactList.GetIDSelectedGroup();
        }

        protected override void Dispose(bool disposing)
        {
            // Errors from disposing the child components are logged and not rethrown, so the
            // storage unsubscription after them still runs.
            if (disposing && (components != null))
            {
                try
                {
                    components.Dispose();
                }
                catch (Exception error)
                {
                    RLogger.Log(LogLevel.Error, error);
                }

                // Removes the handlers from the shared storage instance, which would otherwise
                // keep referencing this control and calling into it after disposal.
                this.UnInitStoregeEvent();
            }

            base.Dispose(disposing);
        }

        private void SetComponentText()
        {
            // Sets the localized watermark, then repaints the search box so it shows at once.
            uiSearchFilter.WaterMarkText = Localization.GetString("RFormContactListSearchString");
            this.uiSearchFilter.Refresh();
        }

        /// <summary>
        /// Creates the child components, registering the timers and custom buttons in components,
        /// sets their sizes and images, and wires the grid's context-menu and mouse events to the
        /// handlers above. SetupHandlers adds the remaining subscriptions after this returns.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContactList));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.uiControlsPanel = new System.Windows.Forms.ToolStrip();
            this.timSearch = new System.Windows.Forms.Timer(this.components);
            this.timToolTip = new System.Windows.Forms.Timer(this.components);
            this.uiSearchFilterChoose = new Tools.Base.GUI.Controls.CustomButton(this.components);
            this.uiSortingType = new Tools.Base.GUI.Controls.CustomButton(this.components);
            this.uiSearchFilter = new Tools.Base.GUI.Controls.SearchTextBox();
            this.uiExportContactsDialog = new System.Windows.Forms.SaveFileDialog();
            this.uiImportContactsDialog = new System.Windows.Forms.OpenFileDialog();
            this.bgwExport = new System.ComponentModel.BackgroundWorker();
            this.bgwImport = new System.ComponentModel.BackgroundWorker();
            this.uiContactList = new ContactListControls.ContactsGrid();
            ((System.ComponentModel.ISupportInitialize)(this.uiSearchFilterChoose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiSortingType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiContactList)).BeginInit();
            this.SuspendLayout();
            // 
            // uiControlsPanel
            // 
            this.uiControlsPanel.Location = new System.Drawing.Point(0, 0);
            this.uiControlsPanel.Name = "uiControlsPanel";
            this.uiControlsPanel.Size = new System.Drawing.Size(100, 25);
            this.uiControlsPanel.TabIndex = 0;
            // 
            // timSearch
            // 
            this.timSearch.Interval = 1000;
            this.timSearch.Tag = "There is a search filter's change";
            // 
            // timToolTip
            // 
            this.timToolTip.Interval = 500;
            this.timToolTip.Tag = "Turn off the tooltip within X seconds.";
            // 
            // uiSearchFilterChoose
            // 
            this.uiSearchFilterChoose.ActiveState = ((Image)(PelnoTro.Resources.ResourceMap.RFilMouseOver));
            this.uiSearchFilterChoose.NormalState = ((Image)(PelnoTro.Resources.ResourceMap.RFilMouseNormal));
            this.uiSearchFilterChoose.Checked = false;
            this.uiSearchFilterChoose.ClickedState = ((Image)(PelnoTro.Resources.ResourceMap.RFilMousePressed));
            this.uiSearchFilterChoose.Location = new System.Drawing.Point(103, 3);
            this.uiSearchFilterChoose.Name = "uiSearchFilterChoose";
            this.uiSearchFilterChoose.Size = new System.Drawing.Size(22, 22);
            this.uiSearchFilterChoose.TabIndex = 6;
            this.uiSearchFilterChoose.TabStop = false;
            // 
            // uiSortingType
            // 
            this.uiSortingType.ActiveState = ((Image)(PelnoTro.Resources.ResourceMap.RSortMouseOver));
            this.uiSortingType.NormalState = ((Image)(PelnoTro.Resources.ResourceMap.RSortNormal));
            this.uiSortingType.Checked = false;
            this.uiSortingType.ClickedState = ((Image)(PelnoTro.Resources.ResourceMap.RSortPressed));
            this.uiSortingType.Location = new System.Drawing.Point(128, 3);
            this.uiSortingType.Name = "uiSortingType";
            this.uiSortingType.Size = new System.Drawing.Size(22, 22);
            this.uiSortingType.TabIndex = 7;
            this.uiSortingType.TabStop = false;
            this.uiSortingType.Click += new System.EventHandler(this.SortingTypeClick);
            // 
            // uiSearchFilter
            // 
            this.uiSearchFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiSearchFilter.BackColor = System.Drawing.Color.White;
            this.uiSearchFilter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uiSearchFilter.Font = new System.Drawing.Font("Verdana", 9F);
            this.uiSearchFilter.Location = new System.Drawing.Point(0, 6);
            this.uiSearchFilter.Name = "uiSearchFilter";
            this.uiSearchFilter.ShowIconOnEditing = false;
            this.uiSearchFilter.ShowSearchIcon = false;
            this.uiSearchFilter.Size = new System.Drawing.Size(276, 21);
            this.uiSearchFilter.TabIndex = 0;
            this.uiSearchFilter.WaterMarkColor = System.Drawing.Color.Gray;
            this.uiSearchFilter.WaterMarkText = null;
            // 
            // uiExportContactsDialog
            // 
            this.uiExportContactsDialog.FileName = "ContactList";
            this.uiExportContactsDialog.Filter = "Gw contacts|*.skyc";
            this.uiExportContactsDialog.Title = "Save Contacts";
            // 
            // uiImportContactsDialog
            // 
            this.uiImportContactsDialog.FileName = "ContactList";
            this.uiImportContactsDialog.Filter = "Gw contacts|*.skyc";
            this.uiImportContactsDialog.Title = "Import Contacts";
            // 
            // bgwExport
            // 
            this.bgwExport.WorkerReportsProgress = true;
            this.bgwExport.WorkerSupportsCancellation = true;
            // 
            // bgwImport
            // 
            this.bgwImport.WorkerReportsProgress = true;
            this.bgwImport.WorkerSupportsCancellation = true;
            // 
            // uiContactList
            // 
            this.uiContactList.AutoGenerateColumns = false;
            this.uiContactList.CollapsedCategories = ((System.Collections.Generic.IEnumerable<long>)(resources.GetObject("uiContactList.CollapsedCategories")));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Verdana", 8F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.uiContactList.DefaultCellStyle = dataGridViewCellStyle1;
            this.uiContactList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiContactList.DontShowingOfflineContactsCategories = new ContactListControls.DataBinding.InvisibleCategoriesList();
            this.uiContactList.Location = new System.Drawing.Point(0, 0);
            this.uiContactList.Name = "uiContactList";
            this.uiContactList.Size = new System.Drawing.Size(276, 376);
            this.uiContactList.SortingType = ContactListControls.DataBinding.SortingType.Unsorted;
            this.uiContactList.TabIndex = 1;
            this.uiContactList.AddContact += new ContactListControls.Actions.EventAddContactHandler(this.ClickContextMenuAddContact);
            this.uiContactList.RemoveContacts += new ContactListControls.Actions.EventContactsHandler(this.ContextMenuClickRemoveContacts);
            this.uiContactList.RemoveCategory += new ContactListControls.Actions.EventCategoryHandler(this.ContextMenuClickRemoveCategory);
            this.uiContactList.RemoveCategories += new ContactListControls.Actions.EventCategoriesHandler(this.ContextMenuClickRemoveCategories);
            this.uiContactList.EditContact += new ContactListControls.Actions.EventContactHandler(this.ContextMenuClickEditContact);
            this.uiContactList.SaveContactHistory += new ContactListControls.Actions.EventSaveHistoryOfContactHandler(this.ContextMenuSaveContactHistory);
            this.uiContactList.UpdateCategory += new ContactListControls.Actions.EventCategoryHandler(this.ContextMenuClickRenameCategory);
            this.uiContactList.MoveContacts += new ContactListControls.Actions.EventMoveContactsHandler(this.ContextMenuClickMoveContacts);
            this.uiContactList.PinContact += new ContactListControls.Actions.EventPinContactHandler(this.ContextMenuClickPinContact);
            this.uiContactList.FlagContact += new ContactListControls.Actions.EventPinContactHandler(this.ContextMenuClickFlagContact);
            this.uiContactList.ShowSetPriorityAction += this.ContactListShowSetPriorityActionEventHandler;
            this.uiContactList.ShowContactHistory += new ContactListControls.Actions.EventContactHandler(this.ContextMenuClickShowHistoy);
            this.uiContactList.UpdateOnlineCategory += new ContactListControls.Actions.EventCategoryHandler(this.ContextMenuClickUpdateOnlineCategory);
            this.uiContactList.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.MouseClickByContactListCell);
            this.uiContactList.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.MouselLeaveCellContactList);
            this.uiContactList.Scroll += new System.Windows.Forms.ScrollEventHandler(this.ScrollContactList);
            this.uiContactList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.uiContactList_CellClick);
            this.uiContactList.ContextMenuOpening += new System.EventHandler(this.ContactListOnContextMenuOpening);
            this.uiContactList.MouseLeave += new System.EventHandler(this.ContactListMouseLeave);
            this.uiContactList.LostFocus += new System.EventHandler(this.ContactListLostFocus);
            // 
            // ContactList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CausesValidation = false;
            this.Controls.Add(this.uiContactList);
            this.DoubleBuffered = true;
            this.Name = "ContactList";
            this.Size = new System.Drawing.Size(276, 437);
            ((System.ComponentModel.ISupportInitialize)(this.uiSearchFilterChoose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiSortingType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiContactList)).EndInit();
            this.ResumeLayout(false);

        }

        private void ContactListShowSetPriorityActionEventHandler(object sender, EventCategoryArgs e)
        {
            // Opens the modal priority-action settings window for the clicked category.
            var settingsView = new SetPriorityDefaultAction(e.CategoryId);
                        
            settingsView.ShowDialog();
        }

        #endregion
    }
}
