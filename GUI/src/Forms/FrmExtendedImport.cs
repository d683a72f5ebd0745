/*
 * Shows raw text lines as an editable preview table and lets the user fit its columns to a set of
 * allowed names. RightColumns must be set before ShowWizard, because ShowWizard and every later
 * check look names up in _rightColumns. ShowWizard parses the lines with a tab and returns OK
 * without showing the form when every header is already allowed. Otherwise each separator choice
 * parses _initList again and rebinds the grid through UpdateGridView. A single FrmChooseColumn
 * instance, opened from hovering over invalid columns, and the context menu then rename or drop
 * columns in the bound DataTable. btnImport closes with OK only when all columns are allowed and
 * "Email Address" is present.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Reflection;
using System.Windows;
using System.Windows.Forms;
using NLog;
using Tools.Base.GUI;
using Tools.Base.GUI.Controls;
using Application = System.Windows.Application;
using ControlHelper = Tools.Base.GUI.ControlHelper;
using DataGridViewCellEventArgs = System.Windows.Forms.DataGridViewCellEventArgs;
using DataGridViewCellMouseEventArgs = System.Windows.Forms.DataGridViewCellMouseEventArgs;
using DataGridViewCellToolTipTextNeededEventArgs = System.Windows.Forms.DataGridViewCellToolTipTextNeededEventArgs;
using DataGridViewColumn = System.Windows.Forms.DataGridViewColumn;
using DataGridViewColumnSortMode = System.Windows.Forms.DataGridViewColumnSortMode;
using DataGridViewSelectionMode = System.Windows.Forms.DataGridViewSelectionMode;
using Locale;
using Localization = Locale.Localization;
using Point = System.Drawing.Point;
using RadioButton = System.Windows.Forms.RadioButton;
using MessageBox = System.Windows.MessageBox;
using MessageBoxButton = System.Windows.MessageBoxButton;
using MessageBoxImage = System.Windows.MessageBoxImage;

namespace GUI.Forms
{
    public partial class FrmExtendedImport : BaseForm
    {
        #region   Constants

        /// <summary>
        /// Counts of numbered columns that AddColumnsToDataTable appends per field type, e.g.
        /// RSipMax = 9 yields "Sip URI0" through "Sip URI8".
        /// </summary>
        private const int RSipMax = 9;
        private const int RSkypeMax = 3;
        private const int RXmppMax = 9;
        private const int RNovellMax = 3;
        private const int RFacebookMax = 3;
        private const int RGoogleTalkMax = 3;
        private const int RMobileMax = 3;
        private const int RHomeMax = 3;
        private const int ROfficeMax = 3;
        private const int RFaxMax = 3;
        private const int REmailMax = 3;

        #endregion

        #region   Readonly & Static Fields

        /// <summary>
        /// Shared by all instances; GetTableFromLines uses it to record fields that fail to store.
        /// </summary>
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
        #endregion

        #region   Fields

        /// <summary>
        /// The unparsed lines, kept so that every separator change parses again from the original
        /// text; element 0 is the header line.
        /// </summary>
        private List<string> _initList;
        /// <summary>
        /// The allowed column names; validation, highlighting, tooltips and the replace dialog all
        /// test names against it with Contains.
        /// </summary>
        private DataColumnCollection _rightColumns;
        /// <summary>
        /// Null until ShowWizard decides to show the form; it is hidden rather than closed between
        /// uses and is disposed only in frmExtendedImport_FormClosed.
        /// </summary>
        private FrmChooseColumn _toolTipReplace;

        #endregion

        #region   Properties

        /// <summary>
        /// Gets value for Imported DataTable.
        /// </summary>
        public DataTable DataSet => (DataTable)dgvImportData.DataSource;

        /// <summary>
        /// Gets or sets value for the right collumns .
        /// </summary>
        public DataColumnCollection RightColumns
        {
            // Returns the same collection that was assigned, including the columns the setter
            // appended.
            get { return _rightColumns; }
            set
            {
                // The names are added to the assigned collection itself, so the DataTable that
                // owns it gains these columns too. DataColumnCollection.Add throws on a name that
                // already exists, so a collection that already holds any of these names cannot be
                // assigned, nor can the same collection be assigned twice.
                _rightColumns = value;
                _rightColumns.Add("First Name");
                AddColumnsToDataTable("Sip URI", RSipMax);
                AddColumnsToDataTable("Skype ID", RSkypeMax);
                AddColumnsToDataTable("Extensible Messaging and Presence Protocol", RXmppMax);
                AddColumnsToDataTable("Novell GroupWise ID", RNovellMax);
                AddColumnsToDataTable("Facebook ID", RFacebookMax);
                AddColumnsToDataTable("Google Talk ID", RGoogleTalkMax);
                AddColumnsToDataTable("Mobile", RMobileMax);
                _rightColumns.Add("Company");
                AddColumnsToDataTable("Phone (Home)", RHomeMax);
                AddColumnsToDataTable("Phone (Business)", ROfficeMax);
                AddColumnsToDataTable("Fax (Business)", RFaxMax);
                AddColumnsToDataTable("Email Address", REmailMax);
                // If "Picture URL" is present, "Picture" is removed; DataColumnCollection.Remove
                // throws when the name is absent, so such a collection must also contain
                // "Picture".
                if (_rightColumns.Contains("Picture URL"))
                {
                    _rightColumns.Remove("Picture");
                }
            }
        }
        #endregion

        public FrmExtendedImport()
        {
            InitializeComponent();
            SetComponentText();
            // DoubleBuffered is protected on Control, so it is set through reflection to make the
            // grid paint off-screen and flicker less while it is rebound and refreshed.
            typeof(DataGridView).InvokeMember("DoubleBuffered",
                                              BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.SetProperty,
                                              null,
                                              dgvImportData, new object[] { true });
        }

        #region Methods

        /// <summary>
        /// Applies the localized texts again between SuspendDrawing and ResumeDrawing so that the
        /// form repaints once rather than after each text change.
        /// </summary>
        public override void LoadTextBounds()
        {
            ControlHelper.SuspendDrawing(this);
            SetComponentText();
            ControlHelper.ResumeDrawing(this);
        }

        /// <summary>
        /// Add a columns with a given name to the DataRight table .
        /// </summary>
        /// <param name="name">The name of the column .</param>
        /// <param name="count">The number of columns to add .</param>
        private void AddColumnsToDataTable(string name, int count)
        {
            // Suffixes run from 0 to count - 1, e.g. ("Mobile", 3) adds Mobile0, Mobile1, Mobile2;
            // a count of 0 adds nothing. The invariant culture keeps the digits plain.
            for (int i = 0; i < count; i++)
            {
                _rightColumns.Add(name + i.ToString(CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        /// Opens a Wizard window to handle import dataTable.
        /// </summary>
        /// <param name="lines"></param>
        /// <returns></returns>
        public DialogResult ShowWizard(List<string> lines)
        {
            // The first parse always uses a tab, whichever separator button is checked at that
            // moment.
            _initList = lines;
            dgvImportData.DataSource = GetTableFromLines(_initList, '\t');
            // FullColumnSelect cannot be set while any column still has automatic sorting, so
            // every column is made NotSortable first.
            foreach (DataGridViewColumn dvc in dgvImportData.Columns)
            {
                dvc.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            dgvImportData.SelectionMode = DataGridViewSelectionMode.FullColumnSelect;
            // True means every header is allowed, and that includes a table with no columns. The
            // caller then gets OK and can read DataSet without the dialog ever appearing.
            if (HighliteInvalidColumns())
            {
                return DialogResult.OK;
            }
            titleBar1.Text = Localization.GetString("GUI.UIStrings.TEXT_FIELDMATCHING");
            // The tooltip form is created only here, so the handlers that use it run with it set
            // once the dialog is up.
            _toolTipReplace = new FrmChooseColumn();
            _toolTipReplace.FormClosing += toolTipReplaceFormClosing;
            return ShowDialog();
        }

        /// <summary>
        /// Removes a DataTable's empty columns .
        /// </summary>
        /// <param name="dt"></param>
        private void RemoveEmptyColumns(DataTable dt)
        {
            // Names are collected first and removed afterwards, because removing from dt.Columns
            // while enumerating it would break the enumeration.
            List<string> lstNames = new List<string>();
            foreach (DataColumn dc in dt.Columns)
            {
                bool isEmpty = true;
                foreach (DataRow dr in dt.Rows)
                {
                    // Convert.ToString turns DBNull into an empty string, so unset cells count as
                    // empty. A column with no rows at all, as when only a header line was given,
                    // is removed too.
                    if (!string.IsNullOrEmpty(Convert.ToString(dr[dc])))
                    {
                        isEmpty = false;
                        break;
                    }
                }
                if (isEmpty)
                {
                    lstNames.Add(dc.ColumnName);
                }
            }
            foreach (string name in lstNames)
            {
                dt.Columns.Remove(name);
            }
        }

        /// <summary>
        /// Highlites the invalid columns in Wizard's DataGridView .
        /// </summary>
        /// <returns></returns>
        private bool HighliteInvalidColumns()
        {
            // Marks each header whose name is not allowed in LightCoral and returns false if at
            // least one such column exists.
            bool result = true;
            foreach (DataGridViewColumn dgvc in dgvImportData.Columns)
            {
                if (!_rightColumns.Contains(dgvc.Name))
                {
                    dgvc.HeaderCell.Style.BackColor = System.Drawing.Color.LightCoral;
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// Gets DataTable from list of lines and separator.
        /// </summary>
        /// <param name="lines"></param>
        /// <param name="separator"></param>
        /// <returns></returns>
        private DataTable GetTableFromLines(IEnumerable<string> lines, char separator)
        {
            // The first line supplies the column names and each later line i fills row i - 1.
            // Columns.Add sits outside the try block, so a header with a repeated name throws out
            // of this method.
            DataTable dt = new DataTable();
            int i = 0;
            foreach (string line in lines)
            {
                string[] item = line.Split(separator);
                if (i == 0)
                {
                    foreach (string t in item)
                    {
                        dt.Columns.Add(t);
                    }
                }
                else
                {
                    dt.Rows.Add();
                    int j = 0;
                    foreach (string t in item)
                    {
                        try
                        {
                            if (!string.IsNullOrEmpty(t))
                            {
                                // Fields beyond the header's width all go into the last column,
                                // each overwriting the one before. Example: header "a,b" and line
                                // "1,2,3" give a=1 and b=3. Empty fields are skipped but still
                                // advance j, so later fields keep their positions.
                                if (dt.Columns.Count > j)
                                {
                                    dt.Rows[i - 1][j] = t;
                                }
                                else
                                {
                                    dt.Rows[i - 1][dt.Columns.Count - 1] = t;
                                }
                            }
                            j++;
                        }
                        catch (Exception ex)
                        {
                            // A failure on one field is logged and the loop moves on to the next
                            // field.
                            Logger.Log(LogLevel.Error, ex);
                        }
                    }
                }
                i++;
            }
            // Runs after all rows are filled, so a column is dropped only when no line gave it a
            // value.
            RemoveEmptyColumns(dt);
            return dt;
        }

        /// <summary>
        /// Refreshes the DataGridview Table .
        /// </summary>
        /// <param name="fromTable">The DataTable with refreshed data.</param>
        private void UpdateGridView(DataTable fromTable)
        {
            // Newly generated columns sort automatically, which FullColumnSelect does not allow.
            // The mode therefore switches to FullRowSelect before rebinding and back only after
            // every column is NotSortable.
            dgvImportData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvImportData.DataSource = fromTable;
            foreach (DataGridViewColumn dvc in dgvImportData.Columns)
            {
                dvc.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            dgvImportData.SelectionMode = DataGridViewSelectionMode.FullColumnSelect;
            // Header colors are applied again after rebinding, and the result is ignored here.
            HighliteInvalidColumns();
            dgvImportData.Refresh();
        }

        #endregion

        #region Events

        /// <summary>
        /// Generates a new table from the initial list of lines with a special separater symbol . 
        /// </summary>
        /// <param name="sender">The object which fires the event.</param>
        /// <param name="e">The options of the event.</param>
        private void rbt_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for the button being unchecked as well as for the one being
            // checked; only the checked one parses again.
            RadioButton rbt = (RadioButton)sender;
            if (!rbt.Checked)
            {
                return;
            }
            // An empty Tag (rbt1) means the separator comes from tbxOtherChar; with that box
            // empty, the grid is left unchanged.
            if (string.IsNullOrEmpty(Convert.ToString(rbt.Tag)))
            {
                if (!string.IsNullOrEmpty(tbxOtherChar.Text))
                {
                    UpdateGridView(GetTableFromLines(_initList, tbxOtherChar.Text[0]));
                }
            }
            else
            {
                // A Tag of a single space parses with a tab; any other Tag is read with
                // char.Parse, which needs exactly one character, e.g. ";" splits on semicolons.
                UpdateGridView(Convert.ToString(rbt.Tag) == " " ? GetTableFromLines(_initList, char.Parse("\t")) : GetTableFromLines(_initList, Convert.ToChar(char.Parse(Convert.ToString(rbt.Tag)))));
            }
        }

        /// <summary>
        /// Generates a new table from the initial list of lines with a separater specified by user.
        /// </summary>
        /// <param name="sender">The object which fires the event.</param>
        /// <param name="e">The options of the event.</param>
        private void tbxOtherChar_TextChanged(object sender, EventArgs e)
        {
            // Clearing the box leaves the current table unchanged; the designer limits the box to
            // one character.
            if (tbxOtherChar.Text.Length == 0)
            {
                return;
            }
            // Typed characters take effect only while rbt1, the button with the empty Tag, is
            // checked.
            if (rbt1.Checked)
            {
                UpdateGridView(GetTableFromLines(_initList, tbxOtherChar.Text[0]));
            }
        }

        /// <summary>
        /// Checks if there are any non-supported columns .
        /// </summary>
        /// <param name="sender">The object which fires the event.</param>
        /// <param name="e">The options of the event.</param>
        private void btnImport_Click(object sender, EventArgs e)
        {
            // Column names are checked first and the email column second, so the email message
            // appears only once every name is allowed.
            List<string> lstWrongNames = new List<string>();
            foreach (DataGridViewColumn dvc in dgvImportData.Columns)
            {
                if (!_rightColumns.Contains(dvc.Name))
                {
                    lstWrongNames.Add(dvc.Name);
                }
            }
            if (lstWrongNames.Count > 0)
            {
                MessageBox.Show(Localization.GetString("GUI.UIStrings.TEXT_WRONGCOLLUMNERROR"), Localization.GetString("GUI.UIStrings.TEXT_WRONGCOLLUMNERRORHEADER"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }
            if (!dgvImportData.Columns.Contains("Email Address"))
            {
                MessageBox.Show(string.Format(Localization.GetString("GUI.UIStrings.TEXT_EMAILCOLUMNNOTFOUND"), Environment.NewLine), Localization.GetString("GUI.UIStrings.TEXT_EMAILCOLUMNNOTFOUNDHEADER"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }
            // Setting DialogResult on a modal form closes it, and ShowDialog in ShowWizard returns
            // OK.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Occurs on a single mouse click on a cell of DataGridView .
        /// </summary>
        /// <param name="sender">The object which fires the event.</param>
        /// <param name="e">The options of the event.</param>
        private void dgvImportData_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // This handler is wired to CellMouseDown. A right press on an unselected column clears
            // the other selections and selects that column alone, so the context menu acts on the
            // column that was clicked. ColumnIndex below 0 means the row header area, which is
            // ignored.
            if (e.Button == MouseButtons.Right && e.ColumnIndex >= 0 && !dgvImportData.Columns[e.ColumnIndex].Selected)
            {
                foreach (DataGridViewColumn dvc in dgvImportData.SelectedColumns)
                {
                    dvc.Selected = false;
                }
                dgvImportData.Columns[e.ColumnIndex].Selected = true;
            }
        }

        /// <summary>
        /// Occurs on a removing a column from DataGridView . 
        /// </summary>
        /// <param name="sender">The object which fires the event.</param>
        /// <param name="e">The options of the event.</param>
        private void tsmRemoveColumn_Click(object sender, EventArgs e)
        {
            // Columns are removed from the bound DataTable by name, and the grid follows through
            // data binding.
            foreach (DataGridViewColumn dvc in dgvImportData.SelectedColumns)
            {
                ((DataTable)dgvImportData.DataSource).Columns.Remove(dvc.Name);
            }
            dgvImportData.Refresh();
        }

        /// <summary>
        /// Occurs on a replacing a column from DataGridView.
        /// </summary>
        /// <param name="sender">The object which fires the event.</param>
        /// <param name="e">The options of the event.</param>
        private void replaceColumnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // FrmFieldsReplace gets the allowed names and the selected column names; it returns
            // DctResult, which maps each old name to a new one.
            FrmFieldsReplace frm = new FrmFieldsReplace();
            List<string> lstRightColumns = new List<string>();
            List<string> lstSelectedColumns = new List<string>();
            foreach (DataColumn dc in _rightColumns)
            {
                lstRightColumns.Add(dc.ColumnName);
            }
            foreach (DataGridViewColumn dvc in dgvImportData.SelectedColumns)
            {
                lstSelectedColumns.Add(dvc.Name);
            }
            // When "Picture" is allowed, "Nick Name" is left out of the offered names.
            if (lstRightColumns.Contains("Picture"))
            {
                lstRightColumns.Remove("Nick Name");
            }
            frm.RightColumns = lstRightColumns;
            frm.InvalidColumnToReplace = lstSelectedColumns;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                DataTable dt = (DataTable)dgvImportData.DataSource;
                foreach (string key in frm.DctResult.Keys)
                {
                    // A rename is skipped without any message when the table already has a column
                    // with the target name.
                    if (!dt.Columns.Contains(frm.DctResult[key]))
                    {
                        dt.Columns[key].ColumnName = frm.DctResult[key];
                    }
                    // Clearing DataSource and Columns makes the grid generate its columns again
                    // under the new names, with fresh header styles that HighliteInvalidColumns
                    // then colors. This runs once per entry in DctResult.
                    dgvImportData.DataSource = null;
                    dgvImportData.Columns.Clear();
                    UpdateGridView(dt);
                }
            }
        }

        /// <summary>
        /// Displays a replaced toll tip over every cell behand mouse .
        /// </summary>
        /// <param name="sender">The object which fires the event.</param>
        /// <param name="e">The options of the event.</param>
        private void dgvImportData_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            List<string> lstRightColumns = new List<string>();
            // Column indexes are looked up in the DataTable, which assumes grid and table columns
            // share positions. The tooltip is used only for columns whose names are not allowed,
            // and only while the context menu is closed.
            if (e.ColumnIndex >= 0 && !_rightColumns.Contains(DataSet.Columns[e.ColumnIndex].ColumnName) && _toolTipReplace != null && !cmsImportMenu.Visible)
            {
                foreach (DataColumn dc in _rightColumns)
                {
                    lstRightColumns.Add(dc.ColumnName);
                }
                // The tooltip is shown again only if it is hidden or it is showing for a different
                // column, so moving within one column does not reposition it.
                if (!_toolTipReplace.Visible || _toolTipReplace.OldName != DataSet.Columns[e.ColumnIndex].ColumnName)
                {
                    _toolTipReplace.Show(DataSet.Columns[e.ColumnIndex].ColumnName, new Point(Cursor.Position.X + 5, Cursor.Position.Y), lstRightColumns);
                }
                return;
            }
            // Over an allowed column or outside the cells, a visible tooltip is hidden; otherwise
            // its timer is stopped.
            if (_toolTipReplace.Visible)
            {
                _toolTipReplace.HideToolTip();
                return;
            }
            _toolTipReplace.StopTimer();
        }

        /// <summary>
        /// Changes the DataGridView content after form is closed.
        /// </summary>
        /// <param name="sender">The object which fires the event.</param>
        /// <param name="e">The options of the event.</param>
        private void toolTipReplaceFormClosing(object sender, FormClosingEventArgs e)
        {
            // Handles the tooltip form closing: NeedRemove drops OldName, and otherwise a
            // non-empty NewName renames OldName.
            DataTable dt = (DataTable)dgvImportData.DataSource;
            if (sender is FrmChooseColumn)
            {
                FrmChooseColumn frm = (FrmChooseColumn)sender;
                if (frm.NeedRemove)
                {
                    dt.Columns.Remove(frm.OldName);
                }
                else if (!string.IsNullOrEmpty(frm.NewName))
                {
                    // A NewName that is already taken shows an error and leaves the table
                    // unchanged; the close is still cancelled and the form is hidden.
                    if (!dt.Columns.Contains(frm.NewName))
                    {
                        dt.Columns[frm.OldName].ColumnName = frm.NewName;
                    }
                    else
                    {
                        MessageBox.Show(string.Format(Localization.GetString("GUI.UIStrings.TEXT_COLUMNEXISTERROR"), Environment.NewLine), Localization.GetString("GUI.UIStrings.TEXT_COLUMNEXISTHEADER"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        e.Cancel = true;
                        frm.Visible = false;
                        return;
                    }
                }
                // The close is always cancelled and the form only hidden, so the single instance
                // can be shown again for another column.
                dgvImportData.DataSource = null;
                dgvImportData.Columns.Clear();
                UpdateGridView(dt);
                e.Cancel = true;
                frm.Visible = false;
            }
        }

        /// <summary>
        /// Cancels a "Import" operation .
        /// </summary>
        /// <param name="sender">The object which fires the event.</param>
        /// <param name="e">The options of the event.</param>
        private void btnCancelImport_Click(object sender, EventArgs e)
        {
            // Closes the modal dialog, and ShowWizard returns Cancel.
            DialogResult = DialogResult.Cancel;
        }

        private void cmsImportMenu_Opening(object sender, CancelEventArgs e)
        {
            // The tooltip is hidden whenever the context menu opens, so the two never show
            // together.
            if (_toolTipReplace != null)
            {
                _toolTipReplace.HideToolTip();
            }
        }

        private void frmExtendedImport_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (_toolTipReplace != null)
            {
                // The handler is detached before disposal, and the field is set to null so the
                // null checks elsewhere skip it.
                _toolTipReplace.Visible = false;
                _toolTipReplace.FormClosing -= toolTipReplaceFormClosing;
                _toolTipReplace.Dispose();
                _toolTipReplace = null;
            }
        }

        /// <summary>
        /// Closes the replace tolltip window when mouse is moved out .
        /// </summary>
        /// <param name="sender">The object which fires the event.</param>
        /// <param name="e">The options of the event.</param>
        private void dgvImportData_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Acts only when leaving a cell of an allowed column: a visible tooltip is hidden, and
            // otherwise its timer is stopped.
            if (_toolTipReplace.Visible && e.ColumnIndex >= 0 && _rightColumns.Contains(DataSet.Columns[e.ColumnIndex].ColumnName))
            {
                _toolTipReplace.HideToolTip();
            }
            else if (!_toolTipReplace.Visible && e.ColumnIndex >= 0 && _rightColumns.Contains(DataSet.Columns[e.ColumnIndex].ColumnName))
            {
                _toolTipReplace.StopTimer();
            }
        }

        #endregion
    }
}
