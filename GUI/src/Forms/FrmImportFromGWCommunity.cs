/*
 * Fetches the user's contacts from a web service on a background worker, drops those already
 * stored, and lets the user tick rows, filter them by text and import the ticked ones into a
 * chosen category. StartLoad disables the controls, shows the form and a wait dialog, and runs
 * LoadContactsFromGwCommunityAsync; LoadContactsCompleted then either shows the stored error and
 * raises OnCantShow, or binds the contacts to the grid through a DataTable. Typing restarts a 500
 * ms timer, so the row filter is rebuilt only after a pause, and that same filter limits which
 * ticked rows are imported or changed by the header checkbox. Import completion can arrive on
 * another thread and is marshalled back before the imported rows are deleted from the table.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using GUI.Enums;
using GUI.eu.ralrelix.gwtalk;
using System.Windows.Controls;
using GUI.Import;
using MessageBox = System.Windows.MessageBox;
using NLog;
using Application = System.Windows.Forms.Application;
using Locale;
using Tools.Base.GUI;
using Tools.Base.GUI.Controls;

namespace GUI.Forms
{
    public partial class FrmImportFromGWCommunity : BaseForm, IHideInTray
    {
        #region Private vars

        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Credentials are read from the profile once, in the constructor, and sent with the
        /// contacts request.
        /// </summary>
        private readonly string _accountName;
        private readonly string _accountPassword;

        /// <summary>
        /// Read once at construction; FillCategoryList copies these titles into the combo box.
        /// </summary>
        private readonly IEnumerable<string> _categoryList;

        /// <summary>
        /// Filled on the worker thread, pruned by RemoveExistsContacts, then converted into
        /// _dataSource.
        /// </summary>
        private readonly List<ImportContactUnfo> _contacts;
        /// <summary>
        /// Written by the worker and read in LoadContactsCompleted to choose between the error
        /// message and showing the grid.
        /// </summary>
        private bool _canShow;

        /// <summary>
        /// A new GUID is made for each load, sent to the service and then used to decrypt the list
        /// it returns.
        /// </summary>
        private string _cryptoPassword;
        /// <summary>
        /// Bound to the grid; its extra colSelection column holds the tick state as text, which is
        /// why queries compare it with 'True'.
        /// </summary>
        private DataTable _dataSource;
        /// <summary>
        /// Trimmed search text as of the last timer tick; null or empty means no filtering.
        /// </summary>
        private string _searchFilter;
        private bool _selectedByTable;
        private string _errorMessage;
        /// <summary>
        /// Loading and importing each have their own wait dialog, so closing one never affects the
        /// other.
        /// </summary>
        private WaitFormAsync _waitForm;
        private WaitFormAsync _waitFormImport;
        /// <summary>
        /// Created on the first import and reused, so its completion handler is attached only once.
        /// </summary>
        private GwComminityImport _gwImport;
        private readonly DataStore.Operations.ContactListMethods _storage;
        /// <summary>
        /// Set when closing starts, so a load that finishes afterwards shows no message and no
        /// grid.
        /// </summary>
        private bool _formClosing;
        #endregion

        /// <summary>
        /// Raised after the load-failure warning so the owner can react to the form having nothing
        /// to show.
        /// </summary>
        public event EventHandler OnCantShow;

        public FrmImportFromGWCommunity(DataStore.Operations.ContactListMethods storage)
        {
            // Must run first, because LoadTextBounds below works on the controls it creates.
            InitializeComponent();
            _storage = storage;
            _contacts = new List<ImportContactUnfo>();
            _categoryList = storage.GetCategoriesTitles(false);
            var account = GUI.Infrastructure.GwtalkProfile.Instance.Profile.GWTalkAcc;
            _accountName = account.UserID;
            _accountPassword = account.Password;
            InitSearchTextBox();
            LoadTextBounds();
        }
        public override void LoadTextBounds()
        {
            // Drawing is suspended while several labels and bounds change, so the form repaints
            // once.
            ControlHelper.SuspendDrawing(this);
            SetComponentText();
            SetComponentBounds();
            ControlHelper.ResumeDrawing(this);
        }
        private void SetComponentText()
        {
            dgvCommunity.Columns["colDisplayName"].HeaderText = Locale.Localization.GetString("DisplayName");
            dgvCommunity.Columns["colCountry"].HeaderText = Locale.Localization.GetString("Country");
            dgvCommunity.Columns["colCompany"].HeaderText = Locale.Localization.GetString("Company");
            lblGroup.Text = Locale.Localization.GetString("Category");
            btnAddContacts.Text = Locale.Localization.GetString("AddContacts");
            Text = Locale.Localization.GetString("ImportFromGWCommunity");
            titleBar1.Text = Locale.Localization.GetString("ImportFromGWCommunity");
            tbxSearch.WaterMarkText = Locale.Localization.GetString("SearchWaterMark");
            tbxSearch.Refresh();
            uiClose.Text = Locale.Localization.GetString("Close");
        }
        private void SetComponentBounds()
        {
            // German gets a 133 px button at X 305, and the combo fills the gap minus 5 px: 305 -
            // 70 - 5 = 230 px wide; otherwise the 104 px button sits at 334 and the fixed 255 px
            // combo leaves a 9 px gap.
            if (Locale.Localization.IsGerman())
            {
                btnAddContacts.Location = new Point(305, 11);
                btnAddContacts.Size = new Size(133, 25);
                var width = btnAddContacts.Location.X - cbxCategories.Location.X - 5;
                cbxCategories.Size = new Size(width, 21);
            }
            else
            {
                btnAddContacts.Location = new Point(334, 11);
                btnAddContacts.Size = new Size(104, 25);
                cbxCategories.Size = new Size(255, 21);
            }
        }
        /// <summary>
        /// Called with false while a load or import runs, and with true once it completes.
        /// </summary>
        private void SetControlAvailability(bool enable)
        {
            btnAddContacts.Enabled = enable;
            dgvCommunity.Enabled = enable;
            tbxSearch.Enabled = enable;
        }

        private void ChangeGuiAfterImport()
        {
            SetControlAvailability(true);
            // Runs the same query the import used; the controls stay disabled in between, so the
            // ticks and the search cannot change and the same rows are found.
            var contacts = GetContactsForImport();

            foreach (DataRow row in contacts)
                row.Delete();
            // Delete only marks the rows; AcceptChanges removes them, so Rows.Count in
            // UpdateDataTableViewAfterImport counts only the rows left.
            _dataSource.AcceptChanges();
            UpdateDataTableViewAfterImport();
           
        }

        /// <summary>
        /// Изменяет элементы GUI после успешного / не успешного переноса контактов
        /// </summary>
        private void ChangeGuiAfterImportFromAnotherThread()
        {

            var del = new MethodInvoker(ChangeGuiAfterImport);
            // The form and each control it touches are checked; BeginInvoke queues the update
            // without blocking the thread that raised the event.
            if (InvokeRequired || btnAddContacts.InvokeRequired || dgvCommunity.InvokeRequired || tbxSearch.InvokeRequired)
                BeginInvoke(del);
            else
                del();
        }
        #region event
        public void StartLoad()
        {
            // The form is shown with its controls disabled before the worker starts, so nothing
            // can be clicked until the data is bound.
            SetControlAvailability(false);

            Show();
            bgwConnectionToWeb.DoWork += LoadContactsFromGwCommunityAsync;
            bgwConnectionToWeb.RunWorkerCompleted += LoadContactsCompleted;
            bgwConnectionToWeb.WorkerSupportsCancellation = true;
            _waitForm = new WaitFormAsync(Localization.GetString("ImportFromGWCommunityWait"), Localization.GetString("ImportFromGWCommunityWaitHeader"),this);
            // The wait dialog is shown only when the worker actually starts; otherwise nothing
            // would ever close it.
            if (!bgwConnectionToWeb.IsBusy)
            {
                _waitForm.StartShow();
                bgwConnectionToWeb.RunWorkerAsync();//Start Async load contacts
            }
        }
        #endregion
        private void InitSearchTextBox()
        {
            tbxSearch.ShowIconOnEditing = true;
            tbxSearch.ShowSearchIcon = true;
            tbxSearch.WaterMarkColor = Color.Gray;
        }
        private void CloseWaitForm()
        {
            // _waitForm exists only after StartLoad has run.
            if (_waitForm != null)
            {
                _waitForm.StopShow();
            }
        }
        private void AddContactsClick(object sender, EventArgs e)
        {
            _waitFormImport = new WaitFormAsync(Locale.Localization.GetString("ImportFromGWCommunityWaitMessage"), Locale.Localization.GetString("ImportFromGWCommunityWaitMessageHeader"), this);
            // ImportContactsCompleted re-enables the controls and stops this wait dialog.
            SetControlAvailability(false);
            _waitFormImport.StartShow();

            ImportSelectedContactsToDatabase();
        }

        private void ImportContactsCompleted(object sender, EventArgs e)
        {
            // Can run on the import's own thread; the GUI reset is marshalled, while StopShow is
            // called on whatever thread raised the event.
            ChangeGuiAfterImportFromAnotherThread();
            if (_waitFormImport != null)
            {
                _waitFormImport.StopShow();
            }
        }

        private void CommunityRowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // Drops the focus rectangle on every row; the background is removed only for selected
            // rows, so the rest keep the default painting.
            e.PaintParts &= ~DataGridViewPaintParts.Focus;
            if ((e.State & (DataGridViewElementStates.Selected)) == DataGridViewElementStates.Selected)
            {
                e.PaintParts &= ~DataGridViewPaintParts.Background;
                // Width covers only the visible columns, shifted by the scroll offset: with 500 px
                // of columns scrolled by 40 px, the gradient is 461 px wide.
                var r = new Rectangle(0, e.RowBounds.Top, dgvCommunity.Columns.GetColumnsWidth(DataGridViewElementStates.Visible) - dgvCommunity.HorizontalScrollingOffset + 1, e.RowBounds.Height);
                Brush br = new System.Drawing.Drawing2D.LinearGradientBrush(r, Color.LightGray, Color.White, System.Drawing.Drawing2D.LinearGradientMode.Horizontal);
                try
                {
                    e.Graphics.FillRectangle(br, r);
                }
                finally
                {
                    // The brush is released in finally even if FillRectangle throws.
                    if (br != null)
                        br.Dispose();
                }
            }
        }

        private void CommunityCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (_selectedByTable)
                if (dgvCommunity.Columns[e.ColumnIndex].Name == "colSelection")
                    _selectedByTable = true;
        }

        private void CommunityCurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // A checkbox edit normally commits only when the cell is left; committing as soon as
            // it is dirty writes the tick into the DataTable at once, so Select queries see it.
            if (dgvCommunity.CurrentCell is DataGridViewCheckBoxCell)
                if (dgvCommunity.IsCurrentCellDirty)
                {
                    _selectedByTable = true;
                    dgvCommunity.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
        }
        #region load xml
        private void LoadContactsFromGwCommunityAsync(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread and touches no controls; results pass to
            // LoadContactsCompleted only through _contacts, _canShow and _errorMessage.
            _canShow = false;
            _cryptoPassword = Guid.NewGuid().ToString();

            XmlNode node;
            try
            {
                // The service client is disposed as soon as the single call returns.
                using (var gws = WebHelper.GetGwtalkService())
                    node = gws.GWT_Contacts2(_accountName, _accountPassword, _cryptoPassword);

                // A null reply gets its own message, distinct from the one for an exception.
                if (node == null)
                {
                    _canShow = false;
                    _errorMessage = string.Format(Locale.Localization.GetString("CommunityAnswerError"), Environment.NewLine);
                }
                else
                {
                    // если ответ получен и в нем есть контакты, то показываем форму импорта
                    var list = ImportContactList.ConvertNode(node);
                    // Decrypts with the same password that was sent in the request.
                    list.ApplyDecrypting(_cryptoPassword);
                    _contacts.AddRange(list.Contacts);
                    _canShow = true;
                }
            }
            catch (Exception ex)
            {
                // возникла ошибка при получении контактов
                // cообщаем пользователю об этом и прекращаем импорт
                _canShow = false;
                // The user gets a general message while the exception itself goes to the log.
                _errorMessage = string.Format(Locale.Localization.GetString("CommunityLoadError"), Environment.NewLine);
                RLogger.Log(LogLevel.Error, ex);
            }
        }

        private void LoadContactsCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // BackgroundWorker raises this on the UI thread; if the form is closing, only the wait
            // dialog is dismissed.
            if (_formClosing)
            {
                CloseWaitForm();

                return; // form currently closing

            }

            if (!_canShow)
            {
                CloseWaitForm();
                MessageBox.Show(_errorMessage, Locale.Localization.GetString("ImportFromGWCommunityErrorHeader"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning);

                // Passes on the worker's sender and completion arguments.
                if (OnCantShow != null)
                {
                    OnCantShow(sender, e);
                }
            }
            else
            {
                dgvCommunity.SuspendLayout();
                // Stored contacts are removed before the table is built, so they never reach the
                // grid.
                RemoveExistsContacts();
                FillContactsInformation();
                FillCategoryList();
                _canShow = true;
                CloseWaitForm();
                dgvCommunity.ResumeLayout(true);
                SetControlAvailability(true);
                dgvCommunity.Select();
                Show();
            }
        }

        private void FillCategoryList()
        {
            foreach (var item in _categoryList)
                cbxCategories.Items.Add(item);
            // With no categories a fixed default entry is added, and since the list then has at
            // least one item, index 0 is always valid.
            if (cbxCategories.Items.Count == 0)
                cbxCategories.Items.Add("Allgemein");
            cbxCategories.SelectedIndex = 0;
        }

        private void FillContactsInformation()
        {
            // A DataTable rather than the list, so DefaultView.RowFilter and Select can filter and
            // query the rows.
            var dtCars = ToDataTable(_contacts);
            dtCars.Columns.Add("colSelection");
            _dataSource = dtCars;
            dgvCommunity.Columns["colDisplayName"].DataPropertyName = "Name";
            dgvCommunity.DataSource = _dataSource;
            dgvCommunity.Columns["colSelection"].Visible = false;
            // Login and Category columns come with the bound table and are hidden from the grid.
            dgvCommunity.Columns["Login"].Visible = false;
            dgvCommunity.Columns["Category"].Visible = false;
        }



        private static DataTable ToDataTable<T>(IEnumerable<T> data)
        {
            // One column per property, typed by the property type, then one row per item; an empty
            // sequence gives a table with columns and no rows.
            var props = TypeDescriptor.GetProperties(typeof(T));
            var table = new DataTable();
            for (var i = 0; i < props.Count; i++)
            {
                var prop = props[i];
                table.Columns.Add(prop.Name, prop.PropertyType);
            }
            // Reusing one buffer works because each Rows.Add call builds a new row from the
            // values.
            var values = new object[props.Count];
            foreach (var item in data)
            {
                for (var i = 0; i < values.Length; i++)
                    values[i] = props[i].GetValue(item);
                table.Rows.Add(values);
            }
            return table;
        }

        private void RemoveExistsContacts()
        {
            //В 3-й колонке (Jabber) лежат RA-адреса. Нужно проверить каждый контакт на наличие в справочнике контактов (тип должен быть GroupWise и RA-адрес должен совпадать). Если есть дубль, то убираем такой контакт из списка
            for (var i = _contacts.Count - 1; i >= 0; i--)
            {
                if (!string.IsNullOrEmpty(_contacts[i].Jabber))
                {
                    if (string.IsNullOrEmpty(_contacts[i].Name))
                    {
                        _contacts.RemoveAt(i); // in this case not show DisplayName in GridView
                    }
                    else
                    {
                        var addr = _contacts[i].Jabber;

                        if (_storage.IsBuddyExist(addr, ElleLia.Enums.BuddyType.GroupWise))
                        {
                            _contacts.RemoveAt(i);
                        }
                    }
                }
            }
        }
        #endregion
        #region search
        private void UpdateTable()
        {
            // The grid shows DefaultView, so setting its RowFilter hides the non-matching rows
            // without removing them.
            _dataSource.DefaultView.RowFilter = GetFilter(_searchFilter);
        }

        private string GetFilter(string stringForFilter)
        {
            // With no search text the pattern becomes '%%', which matches any non-null value; "ab"
            // gives Name LIKE '%ab%' OR Country LIKE '%ab%' OR Company LIKE '%ab%'.
            var searchPattern = string.IsNullOrEmpty(stringForFilter) ? string.Empty : EscapeLikeValue(stringForFilter);

            var filter = string.Format("Name LIKE '%{0}%' OR Country LIKE '%{0}%' OR Company LIKE '%{0}%'", searchPattern);

            return filter;
        }
        private void SearchTick(object sender, EventArgs e)
        {
            _searchFilter = tbxSearch.Text.Trim();

            UpdateTable();

            // Tag false records that the timer is idle, and Stop makes each pause in typing filter
            // only once.
            timSearch.Tag = false;

            timSearch.Stop();
        }
        private void SearchTextChanged(object sender, EventArgs e)
        {
            // With no rows there is nothing to filter, so the timer is not started.
            if (_dataSource.Rows.Count == 0)
            {
                return;
            }

            // Stop then Start restarts the 500 ms countdown, so typing "abc" at 200 ms gaps
            // filters once, 500 ms after the c.
            if (System.Convert.ToBoolean(timSearch.Tag))
            {
                timSearch.Stop();
            }

            timSearch.Start();

            timSearch.Tag = true;
        }
        #endregion 

        private void CommunityColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Клик по заголовку первой колонки с чекбоксом
            if (dgvCommunity.Columns[e.ColumnIndex].Name == "colSelectionHeader")
            {
                if (dgvCommunity.Columns["colSelectionHeader"].HeaderCell is DatagridViewCheckBoxHeaderCell headerCell)
                {
                    // Only rows matching the current search are ticked or unticked; hidden rows
                    // keep their state.
                    var stringForFilter = GetFilter(_searchFilter);

                    var drs = _dataSource.Select(stringForFilter);
                    
                    foreach (var t in drs)
                    {
                        t["colSelection"] = headerCell.Checked;
                    }
                }
            }
            // Repaints the grid after every header click.
            dgvCommunity.Invalidate();
        }

        private void CloseClick(object sender, EventArgs e)
        {
            Close();
        }
        #region help
        private string EscapeLikeValue(string valueWithoutWildcards)
        {
            if (!string.IsNullOrEmpty(valueWithoutWildcards))
            {
                // Square brackets are removed entirely before escaping, so a search for "[a]"
                // looks for "a".
                valueWithoutWildcards = valueWithoutWildcards.Replace("[", "");

                if (valueWithoutWildcards.Contains("]"))
                {
                    valueWithoutWildcards = valueWithoutWildcards.Replace("]", "");
                }
            }

            return ElleLia.Common.StringUtility.EscapeLikeValue(valueWithoutWildcards);
        }
        #endregion
        // close on event X on windows form
        private void ImportFromGWCommunityFormClosing(object sender, FormClosingEventArgs e)
        {
            // LoadContactsCompleted reads this flag, and the handler is detached so an import that
            // finishes later does not update this form.
            _formClosing = true; // close window on x button

            if (_gwImport != null)
            {
                _gwImport.OnImportCompleted -= ImportContactsCompleted;
            }
        }

        private void ImportSelectedContactsToDatabase()
        {
            // Text rather than SelectedItem, so a category name typed into the combo is used too.
            var category = cbxCategories.Text;
            if (_gwImport == null)
            {
                _gwImport = new GwComminityImport();
                _gwImport.OnImportCompleted += ImportContactsCompleted;
            }

            var contacts = GetContactsForImport();

            _gwImport.AddContacts(contacts, category);
        }

        private DataRow[] GetContactsForImport()
        {
            var filter = GetFilter(_searchFilter);
            // Only ticked rows, narrowed by the search when one is set: searching "x" adds AND
            // (Name LIKE '%x%' OR ...), so ticked rows hidden by the filter are not imported.
            var contacts = _dataSource.Select(string.Format("colSelection = 'True'{0}", string.IsNullOrEmpty(_searchFilter) ? string.Empty : " AND (" + filter + ")"));
           
            return contacts;
        }

        private void UpdateDataTableViewAfterImport()
        {
            _selectedByTable = true;

            // Clears the header checkbox once every row has been imported.
            if (_dataSource.Rows.Count == 0)
            {
                if (dgvCommunity.Columns["colSelectionHeader"].HeaderCell is DatagridViewCheckBoxHeaderCell headerCell)
                {
                    headerCell.Checked = false;
                }
            }
        }

        EnuOnHideInTray IHideInTray.OnHideInTray // for Formmanager
        {
            get
            {
                // A hidden form reports None and a visible one reports Hide.
                if (!Visible)
                {
                    return EnuOnHideInTray.None;
                }

                return EnuOnHideInTray.Hide;
            }
        }
    }
}
