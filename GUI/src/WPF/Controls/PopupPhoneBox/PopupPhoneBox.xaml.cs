/*
 * A phone-recipient entry control: typing asks the PhonesDataSource for matches, and the results
 * fill a found-contacts popup. Picked numbers become PhoneBox entries in a second popup list. All
 * list and popup state lives in the shared _popupHandler: PupupCollection holds the added entries,
 * FoundPhones holds the search results, and IsShowPopup and IsFindPopupOpen open the two popups.
 * Data-source callbacks and searches run through Invoke so UI work happens on the dispatcher
 * thread. Editing takes an entry out of the collection into _editPhone, and LostFocus puts it back
 * or replaces it. Both popups are tied to the host WPF Window or WinForms Form so they follow
 * moves and resizes and hide when that window deactivates.
 */
using Locale;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using GUI.WPF.Controls.PopupPhoneBox;
using DataStore;
using System.ComponentModel;
using GUI.WPF.Controls.PhoneDataStorage;
using GUI.WPF.Controls.PhoneDataStorage.Args;
using Localization = Locale.Localization;


namespace GUI.WPF.Controls.PopupPhoneBox
{
    /// <summary>
    /// Interaction logic for PopupPhoneBox.xaml
    /// </summary>
    public partial class PopupPhoneBox : UserControl
    {
        /// <summary>
        /// Subclass that records which virtual handlers ran in public flags. It still forwards to
        /// the base logic, except for DataSource_OnStart.
        /// </summary>
        public class PopupPhoneBoxTest : PopupPhoneBox
        {
            internal PopupPhoneBoxTest()
                : base()
            {
                FoundContacts = new List<ContactView>();
            }

            /// <summary>
            /// Public entry point for driving the text box from outside. It calls base explicitly
            /// because this member hides the protected SetText of the same name.
            /// </summary>
            public void SetText(string text)
            {
                base.SetText(text);
            }
            #region base
            /// <summary>
            /// Replaces the base handler without calling it, so Mouse.OverrideCursor is never
            /// switched to the wait cursor on this subclass.
            /// </summary>
            protected override void DataSource_OnStart(object sender, EventArgs e)
            {
                DataSource_OnStartCalled = true;
            }

            protected override void PupupCollection_OnAdded(object sender, PhoneBox phoneBox)
            {
                PupupCollection_OnAddedCalled = true;
                base.PupupCollection_OnAdded(sender, phoneBox);
            }

            protected override void PupupCollection_OnRemoved(object sender, PhoneBox phoneBox)
            {
                PupupCollection_OnRemovedCalled = true;
                base.PupupCollection_OnRemoved(sender, phoneBox);
            }

            protected override void PupupCollection_OnClear(object sender, EventArgs e)
            {
                PupupCollection_OnClearCalled = true;
                base.PupupCollection_OnClear(sender, e);
            }

            protected override void EditPhoneBox(PhoneBox phone, int index)
            {
                EditPhoneBoxCalled = true;
                base.EditPhoneBox(phone, index);
            }

            #endregion

            public bool DataSource_OnStartCalled { get; set; }
            public bool DataSource_OnComplitedCalled { get; set; }
            public bool PupupCollection_OnAddedCalled { get; set; }
            public bool PupupCollection_OnRemovedCalled { get; set; }
            public bool PupupCollection_OnClearCalled { get; set; }
            public List<ContactView> FoundContacts { get; private set; }
            public bool EditPhoneBoxCalled { get; private set; }
        }

        /// <summary>
        /// Shared state for both popups: the added entries, the search results, the selections, the
        /// watermark texts and the open flags. Almost every method below reads or writes it.
        /// </summary>
        protected PhonesPopupHandler _popupHandler;

        private PhonesDataSource _dataSource;
        /// <summary>
        /// Found-list index captured at the previous Up key release, starting at 0.
        /// UILisBoxFindPhones_KeyUp returns focus to the text box when this value is 0.
        /// </summary>
        private int _oldSelectedIndexFindedPhones;
        /// <summary>
        /// Same role as the field above, for the added-phones list in UIPopUplistBox_KeyUp.
        /// </summary>
        private int _oldSelectedIndexPhones;
        /// <summary>
        /// Entry currently being edited, with its former position. It is set by EditPhoneBox and
        /// resolved and reset to null in UIPhoneTextBox_LostFocus.
        /// </summary>
        private EditPhoneBox _editPhone;
        private PhoneStorage storage;
        private bool _readyForEntry;
        /// <summary>
        /// Popups whose host-window handlers are already attached. HashSet.Add returns false for a
        /// repeat, so Loaded and every later Opened attach the move and resize lambdas only once
        /// per popup.
        /// </summary>
        private readonly HashSet<Popup> _locatedPopups = new HashSet<Popup>();

        public event System.EventHandler PhoneBoxChanged;
        public event System.EventHandler PhoneBoxCleared;
        public event System.EventHandler EscapePopupPhoneBox;
        
        /// <summary>
        /// Results do not come back from GetPhonesByEntry here; they arrive later through
        /// DataSource_OnComplited. When PhonesText is empty and at least one entry has been added,
        /// the added-phones popup opens.
        /// </summary>
        private void Search()
        {
            Action searchAction = () => 
            {
                _dataSource.GetPhonesByEntry(UIPhoneTextBox.Text);
                if (IsTextBoxEmptyAndPhonesMoreThenOne())
                {
                    _popupHandler.IsShowPopup = true;
                }
            }; 

            Invoke(searchAction);
        }

        /// <summary>
        /// The index is looked up so that LostFocus can later reinsert the entry at the same spot.
        /// An entry not found in the collection (IndexOf returns -1) is ignored.
        /// </summary>
        private void PupupCollection_EditPhoneBox(object sender, EditPhoneBoxArgs e)
        {
            int index = _popupHandler.PupupCollection.IndexOf(e.EditPhoneBox);
            if (index > -1)
            {
                EditPhoneBox(e.EditPhoneBox, index);
            }
        }

        private void DisableDataSourceEvent()
        {
            if (_dataSource == null)
            {
                return;
            }
            _dataSource.OnStart -= DataSource_OnStart;
            _dataSource.OnComplited -= DataSource_OnComplited;
        }

        private void InitDataSourceEvent()
        {
            if (_dataSource == null)
            {
                return;
            }
            _dataSource.OnStart += DataSource_OnStart;
            _dataSource.OnComplited += DataSource_OnComplited;
        }

        protected void SetText(string text)
        {
            UIPhoneTextBox.Text = text;
        }

        public string TextPhones
        {
            get { return _popupHandler.WaterMark; }
        }

        public string Text { get { return UIPhoneTextBox.OriginalText; } }

        /// <summary>
        /// The order in the setter matters: handlers are detached while _dataSource still refers to
        /// the old source, then attached to the new one. Assigning null just detaches, because both
        /// helpers return early on null.
        /// </summary>
        public PhonesDataSource DataSource { 
            get { return _dataSource; } 
            set
            {
                DisableDataSourceEvent();

                _dataSource = value;

                InitDataSourceEvent();
            }
        }

        public IList<PhoneBox> PhoneBoxItems
        {
            get { return _popupHandler.PupupCollection; }
        }

        public Boolean PopupIsShow { get { return _popupHandler.IsShowPopup; } }

        /// <summary>
        /// Builds one ContactView per result group on the raising thread and highlights the typed
        /// entry in each. The UI work then runs through Invoke: FoundPhones is replaced, the find
        /// popup opens only if there is at least one result, and the selection is set to -1 so
        /// nothing is preselected. Finally the arrow cursor that DataSource_OnStart swapped out is
        /// restored.
        /// </summary>
        protected virtual void DataSource_OnComplited(object sender, FoundContactsArgs args)
        {
            List<ContactView> contacts = new List<ContactView>();
            foreach (PhoneContacsGroup item in args.Result)
            {
                ContactView contact = new ContactView();
                contact.DisplayName = item.DisplayName;
                foreach (Contact cont in item.Contacts)
                {
                    contact.AddContact(cont);
                }
                contact.HighLiteLetter(args.Entry);
                contacts.Add(contact);
            }
            Action a = () =>
            {
                _popupHandler.FoundPhones.Clear();
                foreach (ContactView item in contacts)
                {
                    _popupHandler.FoundPhones.Add(item);
                }
                _popupHandler.IsFindPopupOpen = _popupHandler.FoundPhones != null && _popupHandler.FoundPhones.Count > 0;
                _popupHandler.SelectedIndexFoundPhones = -1;

                Mouse.OverrideCursor = Cursors.Arrow;
            };
            Invoke(a);
        }

        /// <summary>
        /// Sets an application-wide wait cursor that stays until DataSource_OnComplited restores
        /// the arrow.
        /// </summary>
        protected virtual void DataSource_OnStart(object sender, EventArgs e)
        {
            Action a = () =>
            {
                Mouse.OverrideCursor = Cursors.Wait;
            };
            Invoke(a);
        }

        /// <summary>
        /// Loaded fires once the control is in a window's tree, so the host lookup in
        /// SetPopupLocation can succeed. Popup_Opened repeats the attempt for any popup not yet
        /// registered.
        /// </summary>
        private void PopupPhoneBox_Loaded(object sender, RoutedEventArgs e)
        {
            SetPopupLocation(UIPopup);
            SetPopupLocation(UIPopupFindPhones);
        }

        /// <summary>
        /// The sender may be the collection rather than the text box. In that case only
        /// PhoneBoxChanged is raised. With empty text, HasText still stays true while any found or
        /// added phones exist, and the recipient watermark is emptied.
        /// </summary>
        private void OnPhoneBoxChangedHandler(object sender)
        {
            TextBox textBox = sender as TextBox;
            if (textBox != null)
            {
                if (string.IsNullOrWhiteSpace(textBox.Text))
                {
                    UIPhoneTextBox.HasText = HasFoundPhones() || HasPhones();
                    _popupHandler.RecipientWaterMark = String.Empty;
                }
                else
                {
                    UIPhoneTextBox.HasText = true;
                }
            }
            if (PhoneBoxChanged != null)
            {
                PhoneBoxChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// The find popup is closed and emptied before searching, so old results are not shown
        /// while the new search runs. DataSource_OnComplited refills the list afterwards.
        /// </summary>
        private void UIPhoneTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (_dataSource == null)
            {
                return;
            }
            TextBox textBox = sender as TextBox;
            if (textBox != null)
            {
                _popupHandler.IsFindPopupOpen = false;
                _popupHandler.FoundPhones.Clear();
                Search();

                if (string.IsNullOrWhiteSpace(textBox.Text))
                {
                    UIPhoneTextBox.HasText = HasFoundPhones() || HasPhones();
                }
                else
                {
                    UIPhoneTextBox.HasText = true;
                }
            }
        }
        
        /// <summary>
        /// True when PhonesText is null or empty and at least one entry has been added; one added
        /// entry is enough.
        /// </summary>
        private bool IsTextBoxEmptyAndPhonesMoreThenOne()
        {
            return string.IsNullOrEmpty(_popupHandler.PhonesText) && _popupHandler.PupupCollection.Count > 0;
        }
        
        private bool HasFoundPhones()
        {
            return _popupHandler.FoundPhones != null && _popupHandler.FoundPhones.Count > 0;
        }

        private bool HasPhones()
        {
            return _popupHandler.PupupCollection.Count > 0;
        }

        /// <summary>
        /// Down moves focus into the found list with its first item selected if there are results,
        /// otherwise into the added list. With neither, the key is just marked handled.
        /// </summary>
        private void UIPhoneTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Down)
            {
                if (HasFoundPhones())
                {
                    UILisBoxFindPhones.Focus();
                    _popupHandler.SelectedIndexFoundPhones = 0;
                }
                else if (HasPhones())
                {
                    UIPopUplistBox.Focus();
                }
                else
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// On Return, text that is blank after trimming adds nothing. With no search results, the
        /// raw text becomes an unnamed PhoneBox; for example, "555" with no match gives
        /// PhoneBox("", "555"). With exactly one found contact that has exactly one phone, that
        /// phone is added with the contact's name. Any other case adds nothing, so the user must
        /// pick from the list. Return is always handled and HasText is forced true.
        /// </summary>
        private void UIPhoneTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                if (!string.IsNullOrEmpty(UIPhoneTextBox.Text.Trim()))
                {
                    PhoneBox ph = null;
                    if (!HasFoundPhones())
                    {
                        ph = new PhoneBox(string.Empty, UIPhoneTextBox.Text);
                    }
                    else if (_popupHandler.FoundPhones.Count == 1 && ContactHaveOnePhone(_popupHandler.FoundPhones[0]))
                    {
                        ph = new PhoneBox(_popupHandler.FoundPhones[0].DisplayName, _popupHandler.FoundPhones[0].Phones[0].PhoneNumber);
                    }

                    if (ph != null)
                    {
                        AddPhoneBox(ph);
                        UIPhoneTextBox.Text = string.Empty;
                    }
                }
                e.Handled = true;
                UIPhoneTextBox.HasText = true;
            }
            if (e.Key == Key.Escape)
            {
                EscapePopupPhoneBoxHandler();
            }
            if (e.Key == Key.Tab)
            {
                HideAll();
            }
        }

        public void HideAll()
        {
            HideFindPopup();
            HidePopupAddedPhones();
        }

        /// <summary>
        /// Subscribers are notified first, then both popups close.
        /// </summary>
        private void EscapePopupPhoneBoxHandler()
        {
            if (EscapePopupPhoneBox != null)
            {
                EscapePopupPhoneBox(this, new EventArgs());
            }
            HideAll();
        }

        public bool ReadyForEntry { get { return _readyForEntry; } set { _readyForEntry = value; } }

        /// <summary>
        /// The change handler runs before the text is cleared. Clearing the text also raises
        /// TextChanged, which starts a new search when a data source is set. Popups reopen only
        /// when they have content, and the found list's selection is reset to -1.
        /// </summary>
        private void UIPhoneTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            OnPhoneBoxChangedHandler(sender);
            UIPhoneTextBox.Text = string.Empty;

            if (HasPhones())
            {
                ShowPopupAddedPhones();
            }

            if (HasFoundPhones())
            {
                _popupHandler.SelectedIndexFoundPhones = -1;
                ShowFindPoupFindedPhones();
            }
        }

        /// <summary>
        /// Empty text brings back the localized recipient watermark. If an edit is pending,
        /// unchanged text reinserts the original entry at its old index, or appends it when the
        /// collection has become too short. For example, editing index 3 of four entries leaves
        /// three, and Index 3 &gt;= Count 3 appends it back at position 3. Changed, non-empty text
        /// that is not already in the list is added as a new PhoneBox with only the number. Empty
        /// text leaves the entry removed.
        /// </summary>
        private void UIPhoneTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            if (textBox != null)
            {
                if (string.IsNullOrWhiteSpace(textBox.Text))
                {
                    UIPhoneTextBox.HasText = HasFoundPhones() || HasPhones();
                    _popupHandler.RecipientWaterMark = Localization.GetString("$LID_WatermarkPhoneRecipient");
                    UIPhoneTextBox.ClearTextWithoutConditions();
                }
                else
                {
                    UIPhoneTextBox.HasText = true;
                }
            }

            if (_editPhone != null)
            {
                string phoneText = UIPhoneTextBox.OriginalText;
                if (!string.IsNullOrEmpty(phoneText) && phoneText.Equals(_editPhone.PhoneBox.Phone))
                {
                    if (_editPhone.Index >= _popupHandler.PupupCollection.Count)
                    {
                        _popupHandler.PupupCollection.Add(_editPhone.PhoneBox);
                    }
                    else
                    {
                        _popupHandler.PupupCollection.Insert(_editPhone.Index, _editPhone.PhoneBox);
                    }
                }
                else if (!string.IsNullOrEmpty(phoneText) && _popupHandler.PupupCollection.GetIndexByPhoneNumber(phoneText) == -1)
                {
                    PhoneBox phone = new PhoneBox(phoneText);
                    _popupHandler.PupupCollection.Add(phone);
                }
                _editPhone = null;
            }
        }

        /// <summary>
        /// The added-phones popup is opened only while the text box has focus, so adding through
        /// code does not pop it up elsewhere.
        /// </summary>
        protected virtual void PupupCollection_OnAdded(object sender, PhoneBox phoneBox)
        {
            if (UIPhoneTextBox.IsFocused)
            {
                ShowPopupAddedPhones();
            }

            OnPhoneBoxChangedHandler(sender);
        }

        /// <summary>
        /// Removing the last entry closes the popup and clears HasText.
        /// </summary>
        protected virtual void PupupCollection_OnRemoved(object sender, PhoneBox phoneBox)
        {
            if (!HasPhones())
            {
                HidePopupAddedPhones();
                UIPhoneTextBox.HasText = false;
            }
            OnPhoneBoxChangedHandler(sender);
        }

        protected virtual void PupupCollection_OnClear(object sender, EventArgs e)
        {
            OnPhoneBoxChangedHandler(sender);
            UIPhoneTextBox.Clear();
        }

        private void Popup_Opened(object sender, EventArgs e)
        {
            Popup popup = sender as Popup;
            SetPopupLocation(popup);
        }

        /// <summary>
        /// Activated and Deactivated are removed before being added, so a window that hosts both
        /// popups gets each handler only once. Nudging HorizontalOffset by one and back makes WPF
        /// recompute the popup's screen position, so the popup follows the window when it moves or
        /// resizes.
        /// </summary>
        private void SetLocation(Window window, Popup popup)
        {
            if (window == null || popup == null)
            {
                return;
            }

            window.Deactivated -= Form_Deactivated;
            window.Activated -= Form_Activated;
            window.Deactivated += Form_Deactivated;
            window.Activated += Form_Activated;

            window.LocationChanged += (sender2, args) =>
            {
                double horizontalOffset = popup.HorizontalOffset;
                popup.HorizontalOffset = horizontalOffset + 1;
                popup.HorizontalOffset = horizontalOffset;
            };

            window.SizeChanged += (sender3, e2) =>
            {
                double horizontalOffset = popup.HorizontalOffset;
                popup.HorizontalOffset = horizontalOffset + 1;
                popup.HorizontalOffset = horizontalOffset;
            };
        }

        /// <summary>
        /// WinForms version of the method above, for a control hosted inside a Form. It uses the
        /// Form's Deactivate event in place of Deactivated.
        /// </summary>
        private void SetLocation(System.Windows.Forms.Form window, Popup popup)
        {
            if (window == null || popup == null)
            {
                return;
            }

            window.Deactivate -= Form_Deactivated;
            window.Activated -= Form_Activated;
            window.Deactivate += Form_Deactivated;
            window.Activated += Form_Activated;

            window.LocationChanged += (sender2, args) =>
            {
                double horizontalOffset = popup.HorizontalOffset;
                popup.HorizontalOffset = horizontalOffset + 1;
                popup.HorizontalOffset = horizontalOffset;
            };

            window.SizeChanged += (sender, e) =>
            {
                double horizontalOffset = popup.HorizontalOffset;
                popup.HorizontalOffset = horizontalOffset + 1;
                popup.HorizontalOffset = horizontalOffset;
            };
        }

        /// <summary>
        /// A WPF Window is tried first, then a WinForms Form. A popup is recorded in _locatedPopups
        /// only when a host is found, so a popup with no host yet is tried again on its next
        /// Opened.
        /// </summary>
        private void SetPopupLocation(Popup popup)
        {
            System.Windows.Window activeWindow = ElementHostHalper.GetWpfWindow(this);
            if (activeWindow != null)
            {
                if (_locatedPopups.Add(popup))
                {
                    SetLocation(activeWindow, popup);
                }
                return;
            }
            System.Windows.Forms.Form winWindow = ElementHostHalper.GetWindowForm(this);
            if (winWindow != null)
            {
                if (_locatedPopups.Add(popup))
                {
                    SetLocation(winWindow, popup);
                }
                return;
            }
        }

        /// <summary>
        /// When the window becomes active again, the popups reopen only if the text box has focus
        /// and they have content, which reverses Form_Deactivated.
        /// </summary>
        private void Form_Activated(object sender, EventArgs e)
        {
            if (UIPhoneTextBox.IsFocused)
            {
                UIPhoneTextBox.HideWaterMark();
            }

            if (CheckCanShowPopupAddedPhones())
            {
                ShowPopupAddedPhones();
            }

            if (CheckShowPopupFindedPhones())
            {
                ShowFindPoupFindedPhones();
            }
        }

        /// <summary>
        /// Losing window activation closes both popups and shows the watermark again.
        /// </summary>
        private void Form_Deactivated(object sender, EventArgs e)
        {
            HidePopupAddedPhones();
            HideFindPopup();
            UIPhoneTextBox.ShowWaterMark();
        }

        private bool CheckShowPopupFindedPhones()
        {
            return _popupHandler.FoundPhones.Count > 0 && UIPhoneTextBox.IsFocused;
        }

        private bool CheckCanShowPopupAddedPhones()
        {
            return _popupHandler.PupupCollection.Count > 0 && UIPhoneTextBox.IsFocused;
        }

        private void ShowPopupAddedPhones()
        {
            _popupHandler.IsShowPopup = true;
        }

        private void HidePopupAddedPhones()
        {
            _popupHandler.IsShowPopup = false;
        }

        private void HideFindPopup()
        {
            _popupHandler.IsFindPopupOpen = false;
        }

        private void ShowFindPoupFindedPhones()
        {
            _popupHandler.IsFindPopupOpen = true;
        }

        /// <summary>
        /// Delete removes the selected entry, which raises OnRemoved, and sends focus back to the
        /// text box. Return starts editing the selected entry at its list index.
        /// </summary>
        private void UIPopUplistBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete && IsSelectedPhoneBoxItem())
            {
                int index = _popupHandler.SelectedIndex;
                _popupHandler.PupupCollection.RemoveAt(index);
                UIPhoneTextBox.Focus();
            }
            if (e.Key == Key.Escape)
            {
                EscapePopupPhoneBoxHandler();
            }
            if (e.Key == Key.Return)
            {
                ListBox box = sender as ListBox;
                PhoneBox phone = box.SelectedItem as PhoneBox;
                EditPhoneBox(phone, box.SelectedIndex);
            }
        }
        
        /// <summary>
        /// SelectedIndex of -1 means no entry is selected in the added-phones list.
        /// </summary>
        private bool IsSelectedPhoneBoxItem()
        {
            return _popupHandler.SelectedIndex > -1;
        }

        /// <summary>
        /// Double-clicking a found contact adds it if it has a single phone, or otherwise opens its
        /// phone list.
        /// </summary>
        private void UILisBoxFindPhones_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ListBox box = sender as ListBox;
            AddPhoneBoxFromListBox(box);
            e.Handled = true;
        }

        /// <summary>
        /// SelectedItem is a ContactView when the outer found list is used, or a Phone when a
        /// contact's inner phone list is used. A contact with one phone is added with its name,
        /// number and ContactID. A contact with several phones gets its first phone selected
        /// instead, so the user can choose one.
        /// </summary>
        private void AddPhoneBoxFromListBox(ListBox listBox)
        {
            PhoneBox phone = null;
            if (listBox != null)
            {                                        
                ContactView contact = listBox.SelectedItem as ContactView;

                if (contact != null)
                {
                    if (ContactHaveOnePhone(contact))
                    {
                        Phone p = contact.Phones[0];
                        phone = new PhoneBox(p.Contact.DisplayName, p.PhoneNumber, p.Contact.ContactID);
                        AddPhoneBox(phone);
                    }
                    else
                    {
                        SelectPhoneNumber(contact);
                    }
                }

                Phone pho = listBox.SelectedItem as Phone;

                if (pho != null)
                {
                    phone = new PhoneBox(pho.Contact.DisplayName, pho.PhoneNumber, pho.Contact.ContactID);
                    AddPhoneBox(phone);
                }
            }
        }

        private static bool ContactHaveOnePhone(ContactView contact)
        {
            return contact.Phones.Count == 1;
        }

        /// <summary>
        /// Duplicates are detected by phone number. A new number clears the typed text and the
        /// search results, is appended and keeps focus in the text box. An existing number is not
        /// added again: the popup is shown and the existing entry is selected. For example, adding
        /// "555" when it already sits at index 2 sets SelectedIndex to 2.
        /// </summary>
        public void AddPhoneBox(PhoneBox phoneBox)
        {
            _popupHandler.SelectedIndex = -1;

            int index = _popupHandler.PupupCollection.GetIndexByPhoneNumber(phoneBox.Phone);

            if (index == -1)
            {
                _popupHandler.PhonesText = String.Empty;
                UIPhoneTextBox.ClearText();
                _popupHandler.FoundPhones.Clear();

                _popupHandler.PupupCollection.Add(phoneBox);
                
                UIPhoneTextBox.Focus();
            }
            else
            {
                if (PopupPhoneBoxNotShowAndHasPhones())
                {
                    _popupHandler.IsShowPopup = true;
                }
                UIPhoneTextBox.Focus();
                _popupHandler.SelectedIndex = index;
            }
        }

        private bool PopupPhoneBoxNotShowAndHasPhones()
        {
            return !_popupHandler.IsShowPopup && _popupHandler.PupupCollection.Count > 0;
        }

        /// <summary>
        /// Right opens the selected contact's phone list. Up returns focus to the text box when the
        /// index stored at the previous Up release was 0, and then stores the current index.
        /// </summary>
        private void UILisBoxFindPhones_KeyUp(object sender, KeyEventArgs e)
        {
            ListBox box = sender as ListBox;
            if (e.Key == Key.Right)
            {
                ContactView contact = box.SelectedItem as ContactView;
                SelectPhoneNumber(contact);
                e.Handled = true;
            }
            if (e.Key == Key.Up)
            {
                if (_oldSelectedIndexFindedPhones == 0)
                {
                    UIPhoneTextBox.Focus();
                    e.Handled = true;
                }
                _oldSelectedIndexFindedPhones = _popupHandler.SelectedIndexFoundPhones;
            }
        }

        /// <summary>
        /// Return adds the selection and then empties the typed text.
        /// </summary>
        private void UILisBoxFindPhones_KeyDown(object sender, KeyEventArgs e)
        {
            ListBox listBox = sender as ListBox;
            if (e.Key == Key.Return && listBox != null)
            {
                AddPhoneBoxFromListBox(listBox);
                UIPhoneTextBox.Text = string.Empty;
                e.Handled = true;
            }
            else if (e.Key == Key.Escape)
            {
                EscapePopupPhoneBoxHandler();
            }
        }

        /// <summary>
        /// The selection is set to null first, so assigning the first phone is a change from null
        /// even when that phone was already selected.
        /// </summary>
        private static void SelectPhoneNumber(ContactView contact)
        {
            if (contact != null && ContactHasPhones(contact))
            {
                contact.SelectedItem = null;
                contact.SelectedItem = contact.Phones[0];
            }
        }

        private static bool ContactHasPhones(ContactView contact)
        {
            return contact.Phones.Count > 0;
        }

        /// <summary>
        /// Keyboard focus moves to the container of the new selection so arrow keys keep working in
        /// this list. If no container has been generated for the item, focus stays where it is.
        /// </summary>
        private void PhonesPopupListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ListBox listBox = sender as ListBox;

            ListBoxItem resiveItem = (ListBoxItem)listBox.ItemContainerGenerator.ContainerFromItem(listBox.SelectedItem);
            if (resiveItem != null)
            {
                resiveItem.Focus();
            }
        }

        /// <summary>
        /// Left goes back from a contact's phone list to that contact's item in the found list.
        /// </summary>
        private void PhonesPopupListBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Left)
            {
                ListBoxItem resiveItem = (ListBoxItem)UILisBoxFindPhones.ItemContainerGenerator.ContainerFromItem(UILisBoxFindPhones.SelectedItem);
                if (resiveItem != null)
                {
                    resiveItem.Focus();
                }
                e.Handled = true;
            }
        }

        private void PhonesPopupListBox_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ListBox box = sender as ListBox;
            AddPhoneBoxFromListBox(box);
            e.Handled = true;
        }

        /// <summary>
        /// Same Up logic as the found list: focus returns to the text box when the index stored at
        /// the previous Up release was 0.
        /// </summary>
        private void UIPopUplistBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Up)
            {
                if (_oldSelectedIndexPhones == 0)
                {
                    UIPhoneTextBox.Focus();
                    e.Handled = true;
                }
                _oldSelectedIndexPhones = _popupHandler.SelectedIndex;
            }
        }

        /// <summary>
        /// The entry is taken out of the list while it is edited; removing it raises OnRemoved.
        /// Focus is given first, so the text clearing done by the GotFocus handler happens before
        /// PhonesText gets the number. The caret is then placed after the last digit.
        /// </summary>
        protected virtual void EditPhoneBox(PhoneBox phone, int index)
        {
            if (phone != null)
            {
                UIPhoneTextBox.Focus();
                _popupHandler.PhonesText = phone.Phone;

                _popupHandler.PupupCollection.Remove(phone);

                _editPhone = new EditPhoneBox(phone, index);

                UIPhoneTextBox.HasText = !string.IsNullOrEmpty(_popupHandler.PhonesText);

                UIPhoneTextBox.CaretIndex = _popupHandler.PhonesText.Length;
            }
        }

        /// <summary>
        /// Opening the added-phones popup closes the find popup; the handler below does the
        /// reverse, so only one popup is open at a time.
        /// </summary>
        private void UIPopup_Opened(object sender, EventArgs e)
        {
            _popupHandler.IsFindPopupOpen = false;
        }

        private void UIPopup_OpenedFound(object sender, EventArgs e)
        {
            _popupHandler.IsShowPopup = false;
        }

        private void UIPopUplistBox_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ListBox box = sender as ListBox;
            PhoneBox phone = box.SelectedItem as PhoneBox;
            EditPhoneBox(phone, box.SelectedIndex);
        }

        /// <summary>
        /// The subclass constructor is internal, so outside this assembly instances come only from
        /// this factory.
        /// </summary>
        public static PopupPhoneBoxTest TestsInstance()
        {
            return new PopupPhoneBoxTest();
        }

       

        /// <summary>
        /// Marshals to the UI thread through WindowsInvoker when called from another thread,
        /// otherwise runs the action at once on the current thread.
        /// </summary>
        private void Invoke(System.Action action)
        {
            if (WindowsInvoker.InvokeRequired())
            {
                WindowsInvoker.Invoke(action);
                return;
            }
            action.Invoke();
        }

        /// <summary>
        /// Resets everything at once: all entries, both text forms, both popups, HasText and the
        /// watermark. PhoneBoxCleared is raised last.
        /// </summary>
        private void ClearClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            _popupHandler.EraseCollection();
            UIPhoneTextBox.ClearText();
            UIPhoneTextBox.Clear();
            this.HideAll();
            UIPhoneTextBox.HasText = false;
            _popupHandler.RecipientWaterMark = "";
            if (PhoneBoxCleared != null)
            {
                PhoneBoxCleared(this, new EventArgs());
            }
        }
    }
}
