using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Windows;
using System.Windows.Forms;
using Tools.Base.GUI.Controls;
using DataStore.Operations;
using GUI.Enums;
using PelnoTro.Resources;
using Locale;
using Localization = Locale.Localization;
using String = System.String;
using ElleLia.Abstract;
using ElleLia.Common;
using Tools.Base.GUI;
using ContactUtility = ElleLia.Common.ContactUtility;
using System.Linq;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;
using SystemColors = System.Drawing.SystemColors;
using MessageBox = System.Windows.MessageBox;


namespace GUI.Forms
{
    [DebuggerNonUserCode]
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    public class FormImport : BaseForm, IHideInTray
    {
        private const int RComboDisplayNameIndex = 0;
        private const int RComboFirstNameIndex = 1;
        private const int RComboLastNameIndex = 2;
        private const int RComboOfficePhoneIndex = 3;
        private const int RComboMobilePhoneIndex = 4;
        private const int RComboHomePhoneIndex = 5;
        private const int RComboMailIndex = 6;
        private const int RComboOrganizationIndex = 7;

        private const int RDataGridColumnDisplayNameIndex = 1;
        private const int RDataGridColumnFirstNameIndex = 2;
        private const int RDataGridColumnLastNameIndex = 3;
        private const int RDataGridColumnMailIndex = 4;
        private const int RDataGridColumnOfficePhoneIndex = 5;
        private const int RDataGridColumnMobilePhoneIndex = 6;
        private const int RDataGridColumnHomePhoneIndex = 7;
        private const int RDataGridColumnOrganizationIndex = 9;

        private const int FirstPhoneIndex = 5;
        private const int LastPhoneIndex = 8;

        private const int RColumnAddressWidth = 300;
        private const int RSearchTimerInterval = 1200;

        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        private readonly Timer _searchTimer;

        private static List<List<object>> _contacts;
        private readonly IExternalContactProvider _contactProvider;
        private readonly Controls.ContactList _contactList;
        private WaitFormImportBooks _waitAddingContactsForm;
        private WaitFormImportBooks _waitForm;
        private WaitFormAsync _waitFormImport;

        private readonly BackgroundWorker _importContactWorker;
        private readonly BackgroundWorker _bwShowBusyFrom;

        public DialogResult Result;

        private IContainer components;
        private TitleBar _titleBar;
        private ListView _lvAddressBooks;
        private SearchTextBox _tbSearchString;
        private Label _lInside;
        private ComboBox _cbSearchFilter;
        private DataGridView _dgvContacts;
        private ToolStripMenuItem tsmAddContacts;
        private ToolStripMenuItem tsmMakeSIPCall;
        private ToolStripMenuItem tsmSendSMS;
        private ToolStripMenuItem tsmMakeSkypeCall;
        private ToolStripMenuItem addGroupToSkyPhoneToolStripMenuItem;
        private ContextMenuStrip cmsContacts;
        private ContextMenuStrip cmsBooksPanel;
        private ImageList _ilIcons;
        private BorderPanel _controlPanel;
        private ComboBoxEx _categoryChoose;
        private Label _categoryLabel;
        private ButtonEx _addContact;
        private ButtonEx _makeCall;
        private CustomButton _settings;
        private BorderPanel _addressBooksPanel;
        private BorderPanel _contactsPanel;

        private enum SearchFilter
        {
            Text,
            Phone
        };

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    var manager = new System.Resources.ResourceManager("GUI.Forms.FormImport", typeof(FormImport).Assembly);
                    resourceMan = manager;
                }

                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        public static Point _bwShowBusyFrom_TrayLocation
        {
            get
            {
                object obj = ResourceManager.GetObject("_bwShowBusyFrom.TrayLocation", resourceCulture);
                return (Point)obj;
            }
        }

        public static ImageListStreamer _ilIcons_ImageStream
        {
            get
            {
                object obj = ResourceManager.GetObject("_ilIcons.ImageStream", resourceCulture);
                return (ImageListStreamer)obj;
            }
        }

        public static Point _ilIcons_TrayLocation
        {
            get
            {
                object obj = ResourceManager.GetObject("_ilIcons.TrayLocation", resourceCulture);
                return (Point)obj;
            }
        }

        public static Point cmsBooksPanel_TrayLocation
        {
            get
            {
                object obj = ResourceManager.GetObject("cmsBooksPanel.TrayLocation", resourceCulture);
                return (Point)obj;
            }
        }

        public static Point cmsContacts_TrayLocation
        {
            get
            {
                object obj = ResourceManager.GetObject("cmsContacts.TrayLocation", resourceCulture);
                return (Point)obj;
            }
        }

        public string Phone { get; private set; }

        public bool IsSkypeCall { get; private set; }

        public bool IsSipCall { get; private set; }

        public bool IsSendSms { get; private set; }

        public string SelectedContactName { get; private set; }

        public StringCollection ContactsColumns { get; private set; }

        public Point FormPosition { get; private set; }

        public Size FormSize { get; private set; }

        internal FormImport()
        {
            InitializeComponent();
            Result = DialogResult.Cancel;

         }

        public override void LoadTextBounds()
        {
            ControlHelper.SuspendDrawing(this);

            SetComponentText();
            SetComponentBounds();
            FillSearchFilter();


            ControlHelper.ResumeDrawing(this);
        }

        private void SetComponentBounds()
        {
            if (IsHandleCreated)
            {
                if (Localization.IsGerman())
                {
                    _cbSearchFilter.Size = new Size(193, 23);
                    _addContact.Location = new Point(_makeCall.Location.X - 155, 10);
                    _addContact.Size = new Size(150, 25);
                    _categoryChoose.Size = new Size(_addContact.Location.X - _addContact.Size.Width - 5, 22);
                    _categoryChoose.Location = new Point(150, 11);
                }
                else
                {
                    _cbSearchFilter.Size = new Size(201, 23);
                    _addContact.Location = new Point(_makeCall.Location.X - 106, 10);
                    _addContact.Size = new Size(101, 25);
                    _categoryChoose.Size = new Size(_addContact.Location.X - _addContact.Size.Width - 5, 22);
                    _categoryChoose.Location = new Point(93, 11);
                }
                var nLeft = _settings.Location.X - 206;
                _cbSearchFilter.Location = new Point(nLeft, 34);

                var labelLeft = nLeft - _lInside.Width - 5;
                _lInside.Location = new Point(labelLeft, 37);

                var searchBoxWidth = labelLeft - _tbSearchString.Location.X - 5;

                _tbSearchString.Size = new Size(searchBoxWidth, 21);
            }
        }

        private void FillSearchFilter()
        {
            if (IsHandleCreated)
            {
                _cbSearchFilter.Items.Clear();
                _cbSearchFilter.Items.Add(Localization.GetString("NameContains"));

                _cbSearchFilter.Items.Add(Localization.GetString("NameStartsWith"));
                _cbSearchFilter.Items.Add(Localization.GetString("NameLastName"));
                _cbSearchFilter.Items.Add(Localization.GetString("NameOfficePhone"));
                _cbSearchFilter.Items.Add(Localization.GetString("NameMobilePhone"));

                _cbSearchFilter.Items.Add(Localization.GetString("NameHomePhone"));
                _cbSearchFilter.Items.Add("E-Mail");
                _cbSearchFilter.Items.Add(Localization.GetString("OrganizationContains"));

                _cbSearchFilter.SelectedIndex = 0;
            }
        }

        private void InitContactsGrid(StringCollection contactsColumns)
        {
            if (DesignMode)
            {
                return;
            }


            DataGridViewCheckBoxColumn checkBoxColumn = new DataGridViewCheckBoxColumn { Width = 30 };
            DatagridViewCheckBoxHeaderCell headerBox = new DatagridViewCheckBoxHeaderCell();
            headerBox.OnCheckBoxClicked += CheckBoxCellClicked;
            checkBoxColumn.HeaderCell = headerBox;

            _dgvContacts.Columns.Add(checkBoxColumn);

            _dgvContacts.Columns.Add("DisplayName", Localization.GetString("Title"));
            _dgvContacts.Columns.Add("FirstName", Localization.GetString("NameFirstName"));
            _dgvContacts.Columns.Add("LastName", Localization.GetString("NameLastName"));
            _dgvContacts.Columns.Add("Email", Localization.GetString("NameEMail"));
            _dgvContacts.Columns.Add("OfficePhone", Localization.GetString("NameOfficePhone"));
            _dgvContacts.Columns.Add("MobilePhone", Localization.GetString("NameMobilePhone"));
            _dgvContacts.Columns.Add("HomePhone", Localization.GetString("NameHomePhone"));
            _dgvContacts.Columns.Add("Fax", Localization.GetString("NameFax"));
            _dgvContacts.Columns.Add("Organization", Localization.GetString("NameOrganization"));
            _dgvContacts.Columns.Add("Pager", Localization.GetString("NamePager"));
            _dgvContacts.Columns.Add("Department", Localization.GetString("NameDepartment"));
            var index = _dgvContacts.Columns.Add("OfficeAdress", Localization.GetString("NameOfficeAdress"));
            _dgvContacts.Columns[index].Width = RColumnAddressWidth;
            _dgvContacts.Columns.Add("IMAddress", "IMAddress");
            _dgvContacts.Columns.Add("SkyPhone", "SkyPhone");
            _dgvContacts.Columns.Add("EntryId", "EntryId");

            ContactsColumns = contactsColumns;

            SetShowingColumns();
        }

        //check all checkBoxes
        private void CheckBoxCellClicked(bool state)
        {
            foreach (DataGridViewRow dataRow in _dgvContacts.Rows)
            {
                dataRow.Cells[0].Value = state;
            }

            _dgvContacts.EndEdit();
        }

        /// <summary>
        /// Fills groups-choose combobox by contact categories.
        /// </summary>
        private void FillCategories()
        {
            var categories = ContactListMethods.Instance.GetCategoriesTitles(false);
            _categoryChoose.DataSource = categories;
        }

        /// <summary>
        /// Sets and sizes form to position and size.
        /// </summary>
        /// <param name="formPosition">location of the form.</param>
        /// <param name="formSize">size of the form.</param>
        private void InitStartPositionAndSize(Point formPosition, Size formSize)
        {
            FormPosition = formPosition;
            FormSize = formSize;

            var left = FormPosition.X;
            var top = FormPosition.Y;

            var height = FormSize.Height;
            var width = FormSize.Width;

            if (height > 0)
            {
                Height = height;
            }

            if (width > 0)
            {
                Width = width;
            }

            if (left <= -1 || top <= -1)
            {
                return;
            }

            if (left >= Screen.PrimaryScreen.Bounds.Width)
            {
                return;
            }

            if (top >= Screen.PrimaryScreen.Bounds.Height)
            {
                return;
            }

            StartPosition = FormStartPosition.Manual;
            SetDesktopLocation(left, top);
        }

        private void SetShowingColumns()
        {
            if (DesignMode)
            {
                return;
            }

            _dgvContacts.Columns["IMAddress"].Visible = false;
            _dgvContacts.Columns["SkyPhone"].Visible = false;
            _dgvContacts.Columns["EntryId"].Visible = false;

            for (var i = 0; i < _dgvContacts.Columns.Count - 1 && i < ContactsColumns.Count; i++)
            {
                bool x;
                Boolean.TryParse(ContactsColumns[i], out x);
                _dgvContacts.Columns[i + 1].Visible = x;
            }
        }

        private void SearchTimerTick(object sender, EventArgs e)
        {
            _searchTimer.Enabled = false;
            UpdateContactsBySearchString(_tbSearchString.Text);
        }

        /// <summary>
        /// Updates dataGridView with contacts, which contains search string.
        /// </summary>
        /// <param name="searchString">the string to search.</param>
        private void UpdateContactsBySearchString(string searchString)
        {
            if (DesignMode)
            {
                return;
            }

            UnCheckContactsSelection();

            if (string.IsNullOrEmpty(searchString))
            {
                UpdateContactsBySearchString();
                return;
            }

            // search only with filled collection
            if (_contacts == null)
            {
                return;
            }

            var searchFilter = SearchFilter.Text;
            int index = RDataGridColumnDisplayNameIndex;
            switch (_cbSearchFilter.SelectedIndex)
            {
                case RComboDisplayNameIndex:
                    index = RDataGridColumnDisplayNameIndex;
                    searchFilter = SearchFilter.Text;
                    break;
                case RComboFirstNameIndex:
                    index = RDataGridColumnFirstNameIndex;
                    searchFilter = SearchFilter.Text;
                    break;
                case RComboLastNameIndex:
                    index = RDataGridColumnLastNameIndex;
                    searchFilter = SearchFilter.Text;
                    break;
                case RComboHomePhoneIndex:
                    index = RDataGridColumnHomePhoneIndex;
                    searchFilter = SearchFilter.Phone;
                    break;
                case RComboMobilePhoneIndex:
                    index = RDataGridColumnMobilePhoneIndex;
                    searchFilter = SearchFilter.Phone;
                    break;
                case RComboOfficePhoneIndex:
                    index = RDataGridColumnOfficePhoneIndex;
                    searchFilter = SearchFilter.Phone;
                    break;
                case RComboMailIndex:
                    index = RDataGridColumnMailIndex;
                    searchFilter = SearchFilter.Text;
                    break;
                case RComboOrganizationIndex:
                    index = RDataGridColumnOrganizationIndex;
                    searchFilter = SearchFilter.Text;
                    break;
            }

            SortingContacts(index, searchFilter, searchString);
        }

        private void UnCheckContactsSelection()
        {
            DatagridViewCheckBoxHeaderCell headerBox = _dgvContacts.Columns[0].HeaderCell as DatagridViewCheckBoxHeaderCell;

            if (null != headerBox)
            {
                headerBox.Checked = false;
            }
        }

        private void SortingContacts(int index, SearchFilter filterType, string search)
        {
            if (string.IsNullOrEmpty(search))
            {
                return;
            }

            _dgvContacts.Rows.Clear();
            foreach (var contact in _contacts)
            {
                if (contact == null || !IsContain(contact, search, index, filterType))
                {
                    continue;
                }

                _dgvContacts.Rows.Add(contact.ToArray());
            }
        }

        private bool IsContain(List<object> contact, string text, int index, SearchFilter filterType)
        {
            if (index >= contact.Count || index < 0 || contact[index] == null || string.IsNullOrEmpty(text))
            {
                return false;
            }

            string fieldName = Convert.ToString(contact[index]);
            if (string.IsNullOrEmpty(fieldName))
            {
                return false;
            }

            if (fieldName.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0)
            {
                return true;
            }

            switch (filterType)
            {
                case SearchFilter.Text:
                    var separateText = fieldName.Split(' ');
                    if (separateText.Any(subString => subString.StartsWith(text, StringComparison.OrdinalIgnoreCase)))
                    {
                        return true;
                    }

                    break;
                case SearchFilter.Phone:
                    fieldName = ContactUtility.GetAdressWithoutIllegalSymbols(" -/()", fieldName);
                    if (fieldName.StartsWith(text))
                    {
                        return true;
                    }

                    break;
                default:
                    return false;
            }
            return false;
        }

        private void UpdateContactsBySearchString()
        {
            if (_contacts == null)
            {
                return;
            }

            _dgvContacts.Rows.Clear();
            foreach (var contact in _contacts)
            {
                _dgvContacts.Rows.Add(contact.ToArray());
            }
        }

        private void GetAddressBooks()
        {
            _contactProvider.GetAddressBookNameListCompletedEvent += GetAbNameListCompletedEvent;

            _waitForm = new WaitFormImportBooks(string.Empty, Localization.GetString("InformationMessageWaitInitilizing"), true);
            _contactProvider.GetAddressBookNameListAsync();

            var result = _waitForm.ShowDialog(this);
            _contactProvider.GetAddressBookNameListCompletedEvent -= GetAbNameListCompletedEvent;
            if (result != DialogResult.OK)
            {
                Close();
            }
        }

        private void GetAbNameListCompletedEvent(object sender, GetAddressBookNameListEventArgs e)
        {
            if (DesignMode)
            {
                return;
            }

            _waitForm.DialogResult = DialogResult.OK;
            _lvAddressBooks.BeginUpdate();
            _lvAddressBooks.Items.Clear();

            foreach (var addressBook in e.AddressBookList)
            {
                int typeIcon;
                switch (addressBook.Type)
                {
                    case AddressBookType.AddressBook:
                        typeIcon = 3;
                        break;
                    case AddressBookType.Folder:
                        typeIcon = 5;
                        break;
                    default:
                        typeIcon = 1;
                        break;
                }

                var item = new ListViewItem { StateImageIndex = typeIcon };
                var entry = _lvAddressBooks.Items.Add(item);

                entry.SubItems.Add(addressBook.Name);
                entry.Tag = addressBook;
            }

            _lvAddressBooks.EndUpdate();
        }

        private void SelectSipPhoneNumber(object s, EventArgs e)
        {
            ToolStripDropDownItem selectedItem = (ToolStripDropDownItem)s;
            Phone = selectedItem.Text;
            IsSipCall = true;
            Result = DialogResult.OK;
            Close();
        }

        private void SelectSkypePhoneNumber(object s, EventArgs e)
        {
            ToolStripDropDownItem selectedItem = (ToolStripDropDownItem)s;
            Phone = selectedItem.Text;
            IsSkypeCall = true;
            Result = DialogResult.OK;
            Close();
        }

        private void SelectSendSmsPhoneNumber(object s, EventArgs e)
        {
            ToolStripDropDownItem selectedItem = (ToolStripDropDownItem)s;
            Phone = selectedItem.Text;
            IsSendSms = true;
            SelectedContactName = Convert.ToString(_dgvContacts.SelectedRows[0].Cells["DisplayName"].Value);
            Result = DialogResult.OK;
            Close();
        }

        private void AddressBooksSelectedIndexChanged(object sender, EventArgs e)
        {
            _tbSearchString.Text = string.Empty;
            _addContact.Enabled = false;
            _makeCall.Enabled = false;

            UnCheckContactsSelection();

            if (_lvAddressBooks.SelectedIndices.Count == 0)
            {
                return;
            }

            RedrawAbList();

            var item = _lvAddressBooks.SelectedItems[0];
            if (item.Tag is AddressBookInfo)
            {
                ImportContactsFromAb((AddressBookInfo)item.Tag);
            }
        }

        private bool ImportContactsFromAb(AddressBookInfo addressBook)
        {
            var readingAddressBook = new FormImportBookReading(addressBook.Id, _contactProvider);
            if (readingAddressBook.Execute() != DialogResult.OK)
            {
                readingAddressBook.Dispose();
                return false;
            }

            _contacts = readingAddressBook.Contacts;
            if (_contacts == null)
            {
                MessageBox.Show(Localization.GetString("FocalPointNotAllContactsLoaded"), "SkyPhone", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                readingAddressBook.Dispose();
                return false;
            }

            _addContact.Enabled = true;
            UpdateContactsBySearchString();

            readingAddressBook.Dispose();

            return true;
        }

        private void RedrawAbList()
        {
            if (DesignMode)
            {
                return;
            }

            var count = _lvAddressBooks.Items.Count;
            for (var i = 0; i < count; i++)
            {
                _lvAddressBooks.Items[i].BackColor = Color.White;
                _lvAddressBooks.Items[i].ForeColor = Color.Black;
            }

            _lvAddressBooks.Items[_lvAddressBooks.SelectedItems[0].Index].BackColor = SystemColors.Highlight;
            _lvAddressBooks.Items[_lvAddressBooks.SelectedItems[0].Index].ForeColor = Color.White;
        }

        private static IEnumerable<ContactImportInformation> CreateTableForImport(DataGridView contactsGridView, System.Collections.ICollection itemsForImport)
        {
            var out_ = new List<ContactImportInformation>();

            foreach (DataGridViewRow listRow in itemsForImport)
            {
                ExternalContact exchange = listRow.Cells["EntryId"].Value as ExternalContact;

                if (null != exchange)
                {
                    if (exchange.ContactInfo.ContainsKey(FieldsForImport.RFieldProviderId))
                    {
                        exchange.ContactInfo.Remove(FieldsForImport.RFieldProviderId);
                    }

                    ContactImportInformation addItem = new ContactImportInformation(exchange.ContactInfo, exchange.Avatar);

                    addItem.DefaultPhone = exchange[FieldsForImport.RFieldDefaultPhone];

                    out_.Add(addItem);
                }
            }

            return out_;
        }

        private System.Collections.ICollection GetSelectedContacts()
        {
            var selectedRows = new List<DataGridViewRow>();

            foreach (DataGridViewRow dataRow in _dgvContacts.Rows)
            {
                if (Convert.ToBoolean(dataRow.Cells[0].Value))
                {
                    selectedRows.Add(dataRow);
                }
            }

            return selectedRows;
        }

        private void AddSfBooksToGwTalkClick(object sender, EventArgs e)
        {
            if (_bwShowBusyFrom.IsBusy)
            {
                return;
            }

            if (null != _addContact.Tag && (int)_addContact.Tag == 1)
            {
                if (_lvAddressBooks.SelectedIndices.Count > 0)
                {
                    ImportContactToContactList(_dgvContacts.Rows);
                }
            }
            else
            {
                AddContactsToGwTalkClick(sender, e);
            }
        }

        private void AddContactsToGwTalkClick(object sender, EventArgs e)
        {
            var selectedContacts = GetSelectedContacts();
            if (selectedContacts.Count <= 0 || _bwShowBusyFrom.IsBusy)
            {
                return;
            }

            ImportContactToContactList(selectedContacts);
        }

        private void ImportContactToContactList(System.Collections.ICollection importingContacts)
        {
            if (importingContacts == null || importingContacts.Count == 0)
            {
                return;
            }

            var categoryName = _categoryChoose.Text;
            if (string.IsNullOrEmpty(categoryName))
            {
                return;
            }

            var tableForImport = CreateTableForImport(_dgvContacts, importingContacts);

            if (_importContactWorker != null && !_importContactWorker.IsBusy)
            {
                _waitFormImport = new WaitFormAsync(string.Empty, Localization.GetString("InformationMessageWaitSaving"), this);
                _waitFormImport.StartShow();
                _importContactWorker.RunWorkerAsync(new ImportContactParameters(categoryName, tableForImport));
            }
        }

        private void ImportCompleted(object sender, GUI.Import.ImportCompletedArgs args)
        {
            if (DesignMode)
            {
                return;
            }

            var importInfo = args.ImportResult;

            if (_waitFormImport != null)
            {
                _waitFormImport.StopShow();
            }

            string messageText = (args.FreeModeLimitExceeded)
                ? string.Format(Localization.GetString("ImportContactsSkippedContactsForFreeMode"),
                                Environment.NewLine,
                                importInfo.CountIgnored)
                : string.Format(Localization.GetString("ImportContactsCaption"),
                                Environment.NewLine,
                                importInfo.CountAdded,
                                importInfo.CountUpdated,
                                importInfo.CountIgnored);

            ShowMessageInGuiContext(messageText, string.Empty, MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }

        private void ImportContactsDoWork(object sender, DoWorkEventArgs e)
        {
            if ((e.Argument as ImportContactParameters) is ImportContactParameters importParsms)
            {

                _contactList.ImportExternalContacts(this, importParsms.Contacts, importParsms.CategoryName);
            }
        }

        private void ContextMenuContactsOpening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = _dgvContacts.SelectedRows.Count != 1 || CreateCallMenu(_dgvContacts.SelectedRows[0]);
        }

        private bool CreateCallMenu(DataGridViewRow selectedRow)
        {
            tsmMakeSIPCall.Text = Localization.GetString("ToolTipTextSIPCallWindow");
            tsmMakeSkypeCall.Text = Localization.GetString("ToolTipTextSkypeCallWindow");
            tsmSendSMS.Text = Localization.GetString("ToolTipTextSMSWindow");

            tsmMakeSIPCall.DropDownItems.Clear();
            tsmMakeSkypeCall.DropDownItems.Clear();
            tsmSendSMS.DropDownItems.Clear();

            EventHandler itemSelectedSipPhone = SelectSipPhoneNumber;
            EventHandler itemSelectedSkypePhone = SelectSkypePhoneNumber;
            EventHandler itemSelectedSendSmsPhone = SelectSendSmsPhoneNumber;

            for (int i = FirstPhoneIndex; i <= LastPhoneIndex; i++)
            {
                var phone = (String)selectedRow.Cells[i].Value;
                if (phone != null && !string.Empty.Equals(phone))
                {
                    tsmMakeSIPCall.DropDownItems.Add(phone, null, itemSelectedSipPhone);
                    tsmMakeSkypeCall.DropDownItems.Add(phone, null, itemSelectedSkypePhone);
                    tsmSendSMS.DropDownItems.Add(phone, null, itemSelectedSendSmsPhone);
                }
            }

            tsmMakeSIPCall.Visible = tsmMakeSIPCall.DropDownItems.Count > 0;
            tsmMakeSkypeCall.Visible = tsmMakeSkypeCall.DropDownItems.Count > 0;
            tsmSendSMS.Visible = tsmMakeSkypeCall.DropDownItems.Count > 0;

            return tsmMakeSIPCall.DropDownItems.Count <= 0;
        }

        private void ContactsSelectedIndexChanged(object sender, EventArgs e)
        {
            _addContact.Enabled = _dgvContacts.SelectedRows.Count > 0;
            _makeCall.Enabled = _dgvContacts.SelectedRows.Count == 1;
        }

        private void MakeCallClick(object sender, EventArgs e)
        {
            if (DesignMode)
            {
                return;
            }

            // name for callwindow must include at least the name
            var contact = _dgvContacts.SelectedRows[0].Cells[RDataGridColumnDisplayNameIndex].Value.ToString();

            var phones = new List<KeyValuePair<string, string>>();

            for (int i = FirstPhoneIndex; i <= LastPhoneIndex; i++)
            {
                var strPhone = string.Empty;

                if (_dgvContacts.SelectedRows[0].Cells[i].Value != null)
                {
                    strPhone = _dgvContacts.SelectedRows[0].Cells[i].Value.ToString();
                }

                if (!string.IsNullOrEmpty(strPhone))
                {
                    var columnName = _dgvContacts.Columns[_dgvContacts.SelectedRows[0].Cells[i].ColumnIndex].HeaderText;

                    if (string.IsNullOrEmpty(columnName))
                    {
                        columnName = string.Empty;
                    }

                    phones.Add(new KeyValuePair<string, string>(strPhone, columnName));
                }
            }

            if (phones.Count == 0)
            {
                System.Windows.MessageBox.Show(Localization.GetString("EmptyPhoneNumber"), Localization.GetString("Warning"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }


            MakeCallForm mcForm = new MakeCallForm(contact, phones);
            if (mcForm.ShowDialog() == DialogResult.OK)
            {
                Phone = mcForm.Phone;
                IsSkypeCall = mcForm.IsSkypeCall;
                Result = DialogResult.OK;
                Close();
            }
        }

        private void TypeOfSearchSelectedIndexChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(_tbSearchString.Text))
            {
                return;
            }

            _searchTimer.Enabled = false;
            UpdateContactsBySearchString(_tbSearchString.Text);
            _dgvContacts.Focus();
        }

        private void GwContactsImportFormResize(object sender, EventArgs e)
        {
            if (WindowState != FormWindowState.Minimized)
            {
                FormSize = new Size(Width, Height);
            }
        }

        private void GwContactsFormMove(object sender, EventArgs e)
        {
            if (!Visible || WindowState == FormWindowState.Minimized)
            {
                return;
            }

            FormPosition = new Point(Location.X, Location.Y);
        }

        private void AddressBooksResize(object sender, EventArgs e)
        {
            if (_lvAddressBooks.Columns.Count == 2)
            {
                _lvAddressBooks.Columns[1].Width = _lvAddressBooks.Width - _lvAddressBooks.Columns[0].Width - 6;
            }
        }

        private void GwImportFormOnShown(object sender, EventArgs e)
        {
            GetAddressBooks();
        }

        private void SettingsClick(object sender, EventArgs e)
        {
            FormImportContactsSettings importContactSettings = new FormImportContactsSettings(ContactsColumns);
            importContactSettings.ShowDialog(this);
            ContactsColumns = importContactSettings.ContactsColumns;

            SetShowingColumns();
        }

        private void ShowBusyForm(object sender, DoWorkEventArgs e)
        {
            var tmpShowBusyForm = new WaitFormImportBooks(string.Empty, Localization.GetString("InformationMessageWaitSaving"), false);

            using (_waitAddingContactsForm = tmpShowBusyForm)
            {
                tmpShowBusyForm.StartPosition = FormStartPosition.CenterScreen;
                if (!_bwShowBusyFrom.CancellationPending)
                {
                    _waitAddingContactsForm.ShowDialog();
                }
            }

            _waitAddingContactsForm = null;
        }

        private void TbSearchStringOnTextChanged(object sender, EventArgs e)
        {
            _searchTimer.Stop();
            _searchTimer.Start();
        }

        private void ContactsCellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (_dgvContacts.CurrentRow == null || e.ColumnIndex != 0)
            {
                return;
            }

            var cellChecBox = _dgvContacts.Rows[_dgvContacts.CurrentRow.Index].Cells[0] as DataGridViewCheckBoxCell;

            if (cellChecBox != null)
            {
                if (cellChecBox.Value == null)
                {
                    cellChecBox.Value = false;
                }

                cellChecBox.Value = !Convert.ToBoolean(cellChecBox.Value);
            }
        }


        EnuOnHideInTray IHideInTray.OnHideInTray
        {
            get
            {
                if (Visible)
                {
                    return EnuOnHideInTray.Hide;
                }

                return EnuOnHideInTray.None;
            }
        }

        private MessageBoxResult ShowMessage(string msg, string title, MessageBoxButton buttons, MessageBoxImage icon)
        {
            return MessageBox.Show(msg, title, buttons, icon);
        }

        public MessageBoxResult ShowMessageInGuiContext(string msg, string title, MessageBoxButton buttons, MessageBoxImage icon)
        {
            MessageBoxResult result;

            if (InvokeRequired)
            {
                Func<MessageBoxResult> action = () => ShowMessage(msg, title, buttons, icon);
                result = (MessageBoxResult) Invoke(action);
            }
            else
            {
                result = ShowMessage(msg, title, buttons, icon);
            }

            return result;
        }

        private void GwImportFormOnFormClosing(object sender, FormClosingEventArgs e)
        {
            if (_importContactWorker.IsBusy)
            {
                _importContactWorker.CancelAsync();
            }

            _contactList.OnExternalImportCompleted -= ImportCompleted;
        }

        private void LvAddressBooksOnEnter(object sender, EventArgs e)
        {
            _addContact.Tag = 1;
            _addContact.Text = Localization.GetString("ContactImportButton");
        }

        private void DgvContactsOnEnter(object sender, EventArgs e)
        {
            _addContact.Tag = 2;
            _addContact.Text = Localization.GetString("ContactImportNewContact");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void SetComponentText()
        {
            _lInside.Text = Localization.GetString("Inside");
            _categoryLabel.Text = Localization.GetString("ImportToGroup");
            _makeCall.Text = Localization.GetString("MakeCall");
            _addContact.Text = Localization.GetString("ContactImportNewContact");
            Text = Localization.GetString("ImportContactsTitle");
            addGroupToSkyPhoneToolStripMenuItem.Text = Localization.GetString("AddGroupToContactList");

            if (_contactProvider is GWConnect2.IGWEngine)
            {
                _titleBar.Text = Localization.GetString("ImportContactsTitle");
            }
            else
            {
                _titleBar.Text = Localization.GetString("ImportExternalContactsTitle");
            }

            _dgvContacts.Columns["DisplayName"].HeaderText = Localization.GetString("Title");
            _dgvContacts.Columns["FirstName"].HeaderText = Localization.GetString("NameFirstName");
            _dgvContacts.Columns["LastName"].HeaderText = Localization.GetString("NameLastName");
            _dgvContacts.Columns["Email"].HeaderText = Localization.GetString("NameEMail");
            _dgvContacts.Columns["OfficePhone"].HeaderText = Localization.GetString("NameOfficePhone");
            _dgvContacts.Columns["MobilePhone"].HeaderText = Localization.GetString("NameMobilePhone");
            _dgvContacts.Columns["HomePhone"].HeaderText = Localization.GetString("NameHomePhone");
            _dgvContacts.Columns["Fax"].HeaderText = Localization.GetString("NameFax");
            _dgvContacts.Columns["Organization"].HeaderText = Localization.GetString("NameOrganization");
            _dgvContacts.Columns["Pager"].HeaderText = Localization.GetString("NamePager");
            _dgvContacts.Columns["Department"].HeaderText = Localization.GetString("NameDepartment");
            _dgvContacts.Columns["OfficeAdress"].HeaderText = Localization.GetString("NameOfficeAdress");
            _dgvContacts.Columns["IMAddress"].HeaderText = Localization.GetString("IMAddress");
            _dgvContacts.Columns["SkyPhone"].HeaderText = Localization.GetString("SkyPhone");
            _dgvContacts.Columns["EntryId"].HeaderText = Localization.GetString("EntryId");
        }

        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormImport));
            DataGridViewCellStyle columnHeadersStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeadersStyle = new DataGridViewCellStyle();
            _titleBar = new TitleBar();
            cmsBooksPanel = new ContextMenuStrip(components);
            addGroupToSkyPhoneToolStripMenuItem = new ToolStripMenuItem();
            _lvAddressBooks = new ListView();
            _ilIcons = new ImageList(components);
            _tbSearchString = new SearchTextBox();
            _lInside = new Label();
            _cbSearchFilter = new ComboBox();
            _dgvContacts = new DataGridView();
            cmsContacts = new ContextMenuStrip(components);
            tsmMakeSIPCall = new ToolStripMenuItem();
            tsmSendSMS = new ToolStripMenuItem();
            tsmMakeSkypeCall = new ToolStripMenuItem();
            tsmAddContacts = new ToolStripMenuItem();
            _controlPanel = new BorderPanel();
            _categoryLabel = new Label();
            _categoryChoose = new ComboBoxEx();
            _makeCall = new ButtonEx();
            _addContact = new ButtonEx();
            _settings = new CustomButton(components);
            _addressBooksPanel = new BorderPanel();
            _contactsPanel = new BorderPanel();
            cmsBooksPanel.SuspendLayout();
            ((ISupportInitialize)_dgvContacts).BeginInit();
            cmsContacts.SuspendLayout();
            _controlPanel.SuspendLayout();
            ((ISupportInitialize)_settings).BeginInit();
            _addressBooksPanel.SuspendLayout();
            _contactsPanel.SuspendLayout();
            SuspendLayout();
            // 
            // _titleBar
            // 
            _titleBar.ClosingEnabled = true;
            _titleBar.ClosingVisible = true;
            _titleBar.Dock = DockStyle.Top;
            _titleBar.Location = new Point(0, 0);
            _titleBar.Margin = new Padding(0);
            _titleBar.MaximizeEnabled = true;
            _titleBar.MaximizeVisible = true;
            _titleBar.MinimizeEnabled = true;
            _titleBar.MinimizeVisible = false;
            _titleBar.Name = nameof(_titleBar);
            _titleBar.Size = new Size(815, 25);
            _titleBar.TabIndex = 0;
            _titleBar.TitleTextVisible = true;
            // 
            // cmsBooksPanel
            // 
            cmsBooksPanel.Items.AddRange(new ToolStripItem[] { addGroupToSkyPhoneToolStripMenuItem });
            cmsBooksPanel.Name = nameof(cmsBooksPanel);
            cmsBooksPanel.Size = new Size(203, 26);
            // 
            // addGroupToSkyPhoneToolStripMenuItem
            // 
            addGroupToSkyPhoneToolStripMenuItem.Name = nameof(addGroupToSkyPhoneToolStripMenuItem);
            addGroupToSkyPhoneToolStripMenuItem.Size = new Size(202, 22);
            addGroupToSkyPhoneToolStripMenuItem.Click += AddSfBooksToGwTalkClick;
            // 
            // _lvAddressBooks
            // 
            _lvAddressBooks.BackColor = Color.White;
            _lvAddressBooks.BorderStyle = BorderStyle.None;
            _lvAddressBooks.ContextMenuStrip = cmsBooksPanel;
            _lvAddressBooks.Dock = DockStyle.Fill;
            _lvAddressBooks.Font = new Font("Segoe UI", 9F);
            _lvAddressBooks.ForeColor = Color.Black;
            _lvAddressBooks.FullRowSelect = true;
            _lvAddressBooks.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            _lvAddressBooks.Location = new Point(1, 1);
            _lvAddressBooks.MultiSelect = false;
            _lvAddressBooks.Name = nameof(_lvAddressBooks);
            _lvAddressBooks.Size = new Size(293, 458);
            _lvAddressBooks.SmallImageList = _ilIcons;
            _lvAddressBooks.StateImageList = _ilIcons;
            _lvAddressBooks.TabIndex = 1;
            _lvAddressBooks.UseCompatibleStateImageBehavior = false;
            _lvAddressBooks.View = View.Details;
            _lvAddressBooks.SelectedIndexChanged += AddressBooksSelectedIndexChanged;
            _lvAddressBooks.Enter += LvAddressBooksOnEnter;
            _lvAddressBooks.Resize += AddressBooksResize;
            // 
            // _ilIcons
            // 
            _ilIcons.ImageStream = (ImageListStreamer)resources.GetObject("_ilIcons.ImageStream");
            _ilIcons.TransparentColor = Color.Transparent;
            // 
            // _tbSearchString
            // 
            _tbSearchString.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            _tbSearchString.BackColor = Color.White;
            _tbSearchString.BorderStyle = BorderStyle.FixedSingle;
            _tbSearchString.Font = new Font("Segoe UI", 9F);
            _tbSearchString.ForeColor = Color.Black;
            _tbSearchString.Location = new Point(315, 35);
            _tbSearchString.Name = nameof(_tbSearchString);
            _tbSearchString.ShowIconOnEditing = false;
            _tbSearchString.ShowSearchIcon = false;
            _tbSearchString.TabIndex = 2;
            _tbSearchString.WaterMarkColor = Color.Gray;
            _tbSearchString.WaterMarkText = null;
            _tbSearchString.TextChanged += TbSearchStringOnTextChanged;
            // 
            // _lInside
            // 
            _lInside.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _lInside.AutoSize = true;
            _lInside.Font = new Font("Segoe UI", 9F);
            _lInside.ForeColor = Color.White;
            _lInside.Name = nameof(_lInside);
            _lInside.Size = new Size(41, 15);
            _lInside.TabIndex = 0;
            // 
            // _cbSearchFilter
            // 
            _cbSearchFilter.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _cbSearchFilter.BackColor = Color.White;
            _cbSearchFilter.DropDownStyle = ComboBoxStyle.DropDownList;
            _cbSearchFilter.Font = new Font("Segoe UI", 9F);
            _cbSearchFilter.ForeColor = Color.Black;
            _cbSearchFilter.FormattingEnabled = true;
            _cbSearchFilter.Name = nameof(_cbSearchFilter);
            _cbSearchFilter.TabIndex = 3;
            _cbSearchFilter.SelectedIndexChanged += TypeOfSearchSelectedIndexChanged;
            // 
            // _dgvContacts
            // 
            _dgvContacts.AllowUserToAddRows = false;
            _dgvContacts.AllowUserToDeleteRows = false;
            _dgvContacts.AllowUserToResizeRows = false;
            _dgvContacts.BackgroundColor = Color.White;
            _dgvContacts.BorderStyle = BorderStyle.None;
            _dgvContacts.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            columnHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            columnHeadersStyle.BackColor = Color.Gainsboro;
            columnHeadersStyle.Font = new Font("Segoe UI", 9F);
            columnHeadersStyle.ForeColor = Color.Black;
            columnHeadersStyle.SelectionBackColor = SystemColors.Highlight;
            columnHeadersStyle.SelectionForeColor = SystemColors.HighlightText;
            columnHeadersStyle.WrapMode = DataGridViewTriState.True;
            _dgvContacts.ColumnHeadersDefaultCellStyle = columnHeadersStyle;
            _dgvContacts.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            _dgvContacts.ContextMenuStrip = cmsContacts;
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = Color.White;
            cellStyle.Font = new Font("Segoe UI", 9F);
            cellStyle.ForeColor = Color.Black;
            cellStyle.SelectionBackColor = SystemColors.Highlight;
            cellStyle.SelectionForeColor = Color.White;
            cellStyle.WrapMode = DataGridViewTriState.False;
            _dgvContacts.DefaultCellStyle = cellStyle;
            _dgvContacts.Dock = DockStyle.Fill;
            _dgvContacts.EditMode = DataGridViewEditMode.EditProgrammatically;
            _dgvContacts.EnableHeadersVisualStyles = false;
            _dgvContacts.Location = new Point(1, 1);
            _dgvContacts.MultiSelect = false;
            _dgvContacts.Name = nameof(_dgvContacts);
            _dgvContacts.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            rowHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeadersStyle.BackColor = SystemColors.Control;
            rowHeadersStyle.Font = new Font("Segoe UI", 9F);
            rowHeadersStyle.ForeColor = Color.Black;
            rowHeadersStyle.SelectionBackColor = SystemColors.Highlight;
            rowHeadersStyle.SelectionForeColor = Color.Black;
            rowHeadersStyle.WrapMode = DataGridViewTriState.True;
            _dgvContacts.RowHeadersDefaultCellStyle = rowHeadersStyle;
            _dgvContacts.RowHeadersVisible = false;
            _dgvContacts.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            _dgvContacts.RowTemplate.Height = 20;
            _dgvContacts.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            _dgvContacts.ShowCellErrors = false;
            _dgvContacts.ShowCellToolTips = false;
            _dgvContacts.ShowEditingIcon = false;
            _dgvContacts.ShowRowErrors = false;
            _dgvContacts.Size = new Size(488, 392);
            _dgvContacts.TabIndex = 4;
            _dgvContacts.CellContentClick += ContactsCellContentClick;
            _dgvContacts.SelectionChanged += ContactsSelectedIndexChanged;
            _dgvContacts.Enter += DgvContactsOnEnter;
            // 
            // cmsContacts
            // 
            cmsContacts.Items.AddRange(new ToolStripItem[] { tsmMakeSIPCall, tsmMakeSkypeCall, tsmSendSMS });
            cmsContacts.Name = nameof(cmsContacts);
            cmsContacts.Size = new Size(68, 70);
            cmsContacts.Opening += ContextMenuContactsOpening;
            // 
            // tsmMakeSIPCall
            // 
            tsmMakeSIPCall.Name = nameof(tsmMakeSIPCall);
            tsmMakeSIPCall.Size = new Size(67, 22);
            // 
            // tsmMakeSkypeCall
            // 
            tsmMakeSkypeCall.Name = nameof(tsmMakeSkypeCall);
            tsmMakeSkypeCall.Size = new Size(67, 22);
            // 
            // tsmSendSMS
            // 
            tsmSendSMS.Name = nameof(tsmSendSMS);
            tsmSendSMS.Size = new Size(67, 22);
            // 
            // tsmAddContacts
            // 
            tsmAddContacts.Name = nameof(tsmAddContacts);
            tsmAddContacts.Size = new Size(67, 22);
            tsmAddContacts.Click += AddContactsToGwTalkClick;
            // 
            // _controlPanel
            // 
            _controlPanel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _controlPanel.BorderColor = Color.FromArgb(100, 100, 100);
            _controlPanel.Controls.Add(_categoryLabel);
            _controlPanel.Controls.Add(_categoryChoose);
            _controlPanel.Controls.Add(_makeCall);
            _controlPanel.Controls.Add(_addContact);
            _controlPanel.Location = new Point(315, 460);
            _controlPanel.Name = nameof(_controlPanel);
            _controlPanel.ShowBorder = false;
            _controlPanel.Size = new Size(495, 43);
            _controlPanel.TabIndex = 5;
            // 
            // _categoryLabel
            // 
            _categoryLabel.AutoSize = true;
            _categoryLabel.Font = new Font("Segoe UI", 9F);
            _categoryLabel.ForeColor = Color.White;
            _categoryLabel.Location = new Point(-3, 14);
            _categoryLabel.Name = nameof(_categoryLabel);
            _categoryLabel.Size = new Size(90, 15);
            _categoryLabel.TabIndex = 0;
            // 
            // _categoryChoose
            // 
            _categoryChoose.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            _categoryChoose.DrawMode = DrawMode.OwnerDrawFixed;
            _categoryChoose.Font = new Font("Segoe UI", 9F);
            _categoryChoose.ForeColor = Color.Black;
            _categoryChoose.FormattingEnabled = true;
            _categoryChoose.Name = nameof(_categoryChoose);
            _categoryChoose.TabIndex = 5;
            // 
            // _makeCall
            // 
            _makeCall.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            _makeCall.BackColor = Color.FromArgb(54, 57, 60);
            _makeCall.Font = new Font("Segoe UI", 9F);
            _makeCall.ForeColor = Color.White;
            _makeCall.Location = new Point(415, 10);
            _makeCall.Name = nameof(_makeCall);
            _makeCall.Size = new Size(75, 25);
            _makeCall.TabIndex = 7;
            _makeCall.UseVisualStyleBackColor = false;
            _makeCall.Click += MakeCallClick;
            // 
            // _addContact
            // 
            _addContact.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            _addContact.BackColor = Color.FromArgb(54, 57, 60);
            _addContact.Font = new Font("Segoe UI", 9F);
            _addContact.ForeColor = Color.White;
            _addContact.Name = nameof(_addContact);
            _addContact.TabIndex = 6;
            _addContact.UseVisualStyleBackColor = false;
            _addContact.Click += AddSfBooksToGwTalkClick;
            // 
            // _settings
            // 
            _settings.ActiveState = ResourceMap.RPreferencesActive;
            _settings.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _settings.Checked = false;
            _settings.ClickedState = ResourceMap.RPreferencesClicked;
            _settings.Location = new Point(783, 34);
            _settings.Name = nameof(_settings);
            _settings.NormalState = ResourceMap.RPreferencesNormal;
            _settings.Size = new Size(22, 22);
            _settings.TabIndex = 24;
            _settings.TabStop = false;
            _settings.Click += SettingsClick;
            // 
            // _addressBooksPanel
            // 
            _addressBooksPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            _addressBooksPanel.BorderColor = Color.FromArgb(100, 100, 100);
            _addressBooksPanel.Controls.Add(_lvAddressBooks);
            _addressBooksPanel.Location = new Point(10, 35);
            _addressBooksPanel.Name = nameof(_addressBooksPanel);
            _addressBooksPanel.Padding = new Padding(1);
            _addressBooksPanel.ShowBorder = true;
            _addressBooksPanel.Size = new Size(295, 460);
            _addressBooksPanel.TabIndex = 1;
            // 
            // _contactsPanel
            // 
            _contactsPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _contactsPanel.BorderColor = Color.FromArgb(100, 100, 100);
            _contactsPanel.Controls.Add(_dgvContacts);
            _contactsPanel.Location = new Point(315, 66);
            _contactsPanel.Name = nameof(_contactsPanel);
            _contactsPanel.Padding = new Padding(1);
            _contactsPanel.ShowBorder = true;
            _contactsPanel.Size = new Size(490, 394);
            _contactsPanel.TabIndex = 4;
            // 
            // FormImport
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(815, 505);
            Controls.Add(_contactsPanel);
            Controls.Add(_addressBooksPanel);
            Controls.Add(_settings);
            Controls.Add(_controlPanel);
            Controls.Add(_tbSearchString);
            Controls.Add(_cbSearchFilter);
            Controls.Add(_lInside);
            Controls.Add(_titleBar);
            Font = new Font("Segoe UI", 9F);
            MinimumSize = new Size(813, 203);
            Name = nameof(FormImport);
            StartPosition = FormStartPosition.CenterParent;
            FormClosing += GwImportFormOnFormClosing;
            Shown += GwImportFormOnShown;
            Move += GwContactsFormMove;
            Resize += GwContactsImportFormResize;
            cmsBooksPanel.ResumeLayout(false);
            ((ISupportInitialize)_dgvContacts).EndInit();
            cmsContacts.ResumeLayout(false);
            _controlPanel.ResumeLayout(false);
            _controlPanel.PerformLayout();
            ((ISupportInitialize)_settings).EndInit();
            _addressBooksPanel.ResumeLayout(false);
            _contactsPanel.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
