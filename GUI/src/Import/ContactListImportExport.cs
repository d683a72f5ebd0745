/*
 * Exports the store's contacts to a tab-separated file and imports such a file through a
 * column-matching wizard, each on its own background worker. For export, ExportContacts asks for a
 * path, starts the export worker and shows a modeless progress form. The worker writes a header
 * line and one line per row, reporting through OnNeedShowExportProgress, which the constructor
 * wires to the worker's ReportProgress. For import, ImportContacts asks for a file, starts the
 * import worker and shows a modal progress form. The worker reads every line and raises
 * OnShowWizard, which is wired to ImportThroughWizard; that method maps the matched columns to
 * store keys and hands the records to ExternalContactsImport.
 */
namespace GUI.Import
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.IO;
    using System.Windows.Forms;

    using DataStore;
    using DataStore.Operations;

    using ElleLia.Abstract;

    using GUI.Forms;

    using Locale;

    using NLog;

    public class ContactListImportExport
    {
        /// <summary>
        /// Both file dialogs start with this name and this filter, although the content written and
        /// read is tab-separated.
        /// </summary>
        private const string RExportImportFileName = "GWContacts.csv";
        private const string RExportImortFileTypeFilter = "csv file *.csv|*.csv";
        /// <summary>
        /// Separates fields in the export header and rows; tabs inside values are stripped so they
        /// cannot add fields.
        /// </summary>
        private const string RDelimiter = "\t";

        private static readonly Logger _logger;

        #region Fields

        private SaveFileDialog _fileDialogExportContacts;
        private OpenFileDialog _importContacts;
        private BackgroundWorker _workerExport;
        private BackgroundWorker _workerImport;
        private ProgressForm _formExportProgress;
        private ProgressForm _formImportProgress;
        /// <summary>
        /// Set on the UI thread when the export progress form closes as canceled, and read by the
        /// export loop between rows; it is reset only after the cancel cleanup runs.
        /// </summary>
        private bool _cancelExport;

        /// <summary>The wizard's column names (less their number) and the store's keys for them; the first column (number 0) takes the bare key.</summary>
        private static readonly Dictionary<string, string> RWizardColumnKeys = new Dictionary<string, string>
        {
            { "Sip URI", "SIP" }, { "Skype ID", "SKYPE" }, { "Extensible Messaging and Presence Protocol", "XMPP" },
            { "Novell GroupWise ID", "NOVELL" }, { "Facebook ID", "Facebook" }, { "Google Talk ID", "GoogleTalk" },
            { "Mobile", "MobilePhone" }, { "Phone (Home)", "HomePhone" }, { "Phone (Business)", "OfficePhone" },
            { "Fax (Business)", "Fax" }, { "Email Address", "Email" }
        };
        #endregion

        #region Events

        /// <summary>
        /// The constructor subscribes ImportThroughWizard, so raising this from ExtendedImport
        /// opens the wizard with the file's lines.
        /// </summary>
        public event ImportContactsEventHandlers.ShowWizard OnShowWizard;
        /// <summary>
        /// The constructor subscribes the export worker's ReportProgress, so each raise becomes a
        /// ProgressChanged call with the message as UserState.
        /// </summary>
        public event ProgressEventHandlers.ShowExportProgress OnNeedShowExportProgress;
        #endregion

        static ContactListImportExport()
        {
            _logger = LogManager.GetCurrentClassLogger();
        }

        public ContactListImportExport()
        {
            _fileDialogExportContacts = new SaveFileDialog { FileName = RExportImportFileName, Filter = RExportImortFileTypeFilter };
            _importContacts = new OpenFileDialog { FileName = RExportImportFileName, Filter = RExportImortFileTypeFilter };

            _workerExport = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            _workerExport.DoWork += ExportDoWork;
            _workerExport.ProgressChanged += bgwExport_ProgressChanged;
            _workerExport.RunWorkerCompleted += bgwImportExport_RunWorkerCompleted;
            // ShowExportProgress takes (int, string) and ReportProgress takes (int, object), so
            // the method group converts and the message becomes UserState.
            OnNeedShowExportProgress += _workerExport.ReportProgress;

            _workerImport = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            _workerImport.DoWork += ImportDoWork;
            _workerImport.ProgressChanged += bgwImport_ProgressChanged;
            _workerImport.RunWorkerCompleted += bgwImport_RunWorkerCompleted;
            OnShowWizard += ImportThroughWizard;

            // SetText is public and can be called again to refresh the dialog titles in the
            // current language.
            SetText();
        }

        public void SetText()
        {
            _fileDialogExportContacts.Title = Localization.GetString("Exportcontactlist");
            _importContacts.Title = Localization.GetString("ImportContactListFromCSV");
        }

        #region Export code

        /// <summary>
        /// Does nothing if the dialog is dismissed or an export is still running; the progress form
        /// is created only when none is open.
        /// </summary>
        public void ExportContacts()
        {
            if (_fileDialogExportContacts.ShowDialog() == DialogResult.OK)
            {
                if (!_workerExport.IsBusy)
                {
                    // The chosen path is the worker argument, which ExportDoWork reads back as a
                    // string.
                    _workerExport.RunWorkerAsync(_fileDialogExportContacts.FileName);

                    if (_formExportProgress == null)
                    {
                        _formExportProgress = new ProgressForm(true) { Title = Localization.GetString("ExportingProgress") };
                        _formExportProgress.FormClosed += frmExportProgress_FormClosed;
                        _formExportProgress.Show();
                    }
                }
            }
        }

        /// <summary>
        /// A canceled close sets the flag that the export loop checks, and also requests worker
        /// cancellation; the field is cleared either way so the next export makes a new form.
        /// </summary>
        private void frmExportProgress_FormClosed(object sender, EventArgs e)
        {
            if (_formExportProgress.Canceled)
            {
                _cancelExport = true;
                _workerExport.CancelAsync();
            }
            _formExportProgress = null;
        }

        /// <summary>
        /// Only the message text reaches the form here; the percentage in e is not passed on.
        /// </summary>
        private void bgwExport_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (_formExportProgress != null)
            {
                _formExportProgress.Operation = Convert.ToString(e.UserState);
            }
        }

        /// <summary>
        /// e.Result is true only when writing threw and the previous file was restored.
        /// </summary>
        private void ExportDoWork(object sender, DoWorkEventArgs e)
        {
            bool isError = ExportContacts(Convert.ToString(e.Argument));
            e.Result = isError;
        }

        /// <summary>
        /// If the target exists, it is first copied to the same path plus ".bak", so
        /// "GWContacts.csv" is backed up as "GWContacts.csv.bak". On cancel or on an exception the
        /// partial file is deleted and the backup copied back. The finally block then deletes the
        /// backup on every path. The return value is true only for the exception path.
        /// </summary>
        private bool ExportContacts(string toCsvFile)
        {
            int percent = 0;

            string backupFileName = toCsvFile;
            bool isBackupCreated = false;
            bool isNeedToRestoreBackup = false;

            try
            {
                if (File.Exists(backupFileName))
                {
                    backupFileName += ".bak";
                    File.Copy(toCsvFile, backupFileName, true);
                    isBackupCreated = true;
                }
                else
                {
                    // Clearing the name tells the cleanup that no backup exists to restore or
                    // delete.
                    backupFileName = string.Empty;
                    isBackupCreated = false;
                }


                // append is false, so an existing file is overwritten from the start.
                using (var writer = new StreamWriter(toCsvFile, false))
                {
                    DataTable contacts = ContactListMethods.Instance.GetContactsForExport();
                    string columns = GetColumnsTitlesString(contacts);
                    writer.WriteLine(columns);

                    // Both counters are doubles so i / max is a fraction rather than an integer
                    // division; with zero rows the loop never runs and max is never divided by.
                    double i = 0;
                    double max = contacts.Rows.Count;

                    foreach (DataRow row in contacts.Rows)
                    {
                        // Cancellation is checked only between rows; break leaves the loop, and
                        // the cancel cleanup below removes the partial file.
                        if (_cancelExport)
                        {
                            writer.Close();
                            break;
                        }
                        string contactInfo = GetExportContactInfo(row, contacts);
                        writer.WriteLine(contactInfo);

                        i++;
                        double res = i / max;
                        // A report is made only when progress is more than one point past the last
                        // reported value. With 200 rows, row 3 gives 1.5 and reports 2, and row 7
                        // gives 3.5 and reports 4, so reports come roughly every two points.
                        if (((res * 100) - percent) > 1)
                        {
                            percent = Convert.ToInt32(res * 100);
                            if (OnNeedShowExportProgress != null)
                            {
                                OnNeedShowExportProgress.Invoke(percent, Localization.GetString("ExportProgressMessage"));
                            }
                        }
                    }
                }

                if (_cancelExport)
                {
                    // Clearing the flag keeps the next export from stopping at its first row.
                    _cancelExport = false;
                    File.Delete(toCsvFile);
                    if (isBackupCreated)
                    {
                        File.Copy(backupFileName, toCsvFile, true);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Log(LogLevel.Error, ex);
                // Marks failure so the finally block removes the partial file and restores the
                // backup.
                isNeedToRestoreBackup = true;
            }
            finally
            {
                if (isNeedToRestoreBackup)
                {
                    File.Delete(toCsvFile);
                    if (isBackupCreated)
                    {
                        File.Copy(backupFileName, toCsvFile, true);
                    }
                }
                if (File.Exists(backupFileName))
                {
                    File.Delete(backupFileName);
                }
            }
            return isNeedToRestoreBackup;
        }

        /// <summary>
        /// Column names joined by tabs, skipping any column named "Id" in any letter case; the
        /// trailing tab is removed. Columns Id, Name, Email give "Name\tEmail".
        /// </summary>
        private string GetColumnsTitlesString(DataTable contacts)
        {
            string res = string.Empty;
            foreach (DataColumn column in contacts.Columns)
            {
                if (!column.ColumnName.Equals("Id", StringComparison.CurrentCultureIgnoreCase))
                {
                    res = res + column.ColumnName + RDelimiter;
                }
            }
            if (!string.IsNullOrEmpty(res))
            {
                res = res.Remove(res.Length - 1);
            }
            return res;
        }

        /// <summary>
        /// Values are joined by tabs, with tabs and "\n" removed from each value; "\r" is kept. The
        /// "Id" column (exact case) is skipped together with its separator when its value is
        /// non-empty. For columns Id, Name, Email with values 5, "Ann" and empty, the result is
        /// "Ann\t", which has as many fields as the header.
        /// </summary>
        private string GetExportContactInfo(DataRow row, DataTable contacts)
        {
            string resultString = string.Empty;
            for (int index = 0; index < contacts.Columns.Count; index++)
            {
                string fieldValue = Convert.ToString(row[index]);
                if (!string.IsNullOrEmpty(fieldValue))
                {
                    if (contacts.Columns[index].ColumnName == "Id")
                    {
                        continue;
                    }

                    string value = row[index].ToString().Replace(RDelimiter, string.Empty);
                    value = value.Replace("\n", "");
                    resultString += value;
                }
                if (index < contacts.Columns.Count - 1)
                {
                    resultString += RDelimiter;
                }
            }
            return resultString;
        }

        #endregion

        #region Import code

        /// <summary>
        /// ShowDialog is modal, so this call waits until the progress form closes, either when the
        /// worker completes or by the user.
        /// </summary>
        public void ImportContacts()
        {
            if (_importContacts.ShowDialog() == DialogResult.OK)
            {
                if (!_workerImport.IsBusy)
                {
                    _workerImport.RunWorkerAsync(_importContacts.FileName);

                    if (_formImportProgress == null)
                    {
                        _formImportProgress = new ProgressForm(true) { Title = Localization.GetString("ImportProgress") };
                        _formImportProgress.FormClosed += ImportProgressFormClosed;
                        _formImportProgress.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// A canceled close requests worker cancellation; the field is cleared either way so the
        /// next import builds a new form.
        /// </summary>
        private void ImportProgressFormClosed(object sender, EventArgs e)
        {
            if (_formImportProgress.Canceled)
            {
                _workerImport.CancelAsync();
            }
            _formImportProgress = null;
        }

        private void ImportDoWork(object sender, DoWorkEventArgs e)
        {
            ExtendedImport(Convert.ToString(e.Argument));
        }

        /// <summary>
        /// Reads the whole file into memory, one entry per line, then raises OnShowWizard on the
        /// calling thread. When ImportDoWork calls this, that thread is the import worker's. Errors
        /// are logged rather than rethrown, so the worker still completes normally.
        /// </summary>
        public void ExtendedImport(string fromCSV)
        {
            try
            {
                var lines = new List<string>();
                using (var reader = new StreamReader(fromCSV))
                {
                    while (!reader.EndOfStream)
                    {
                        string line = reader.ReadLine();
                        lines.Add(line);
                    }
                }

                if (OnShowWizard != null)
                {
                    OnShowWizard(lines);
                }
            }
            catch (Exception ex)
            {
                _logger.Log(LogLevel.Error, ex);
            }
        }

        /// <summary>
        /// Matches the file's columns in the wizard, asks for the category and adds the contacts to the store.
        /// </summary>
        private void ImportThroughWizard(List<string> lines)
        {
            // The three target columns the wizard offers for matching the file's columns.
            var rightColumns = new DataTable();
            rightColumns.Columns.Add("Display Name");
            rightColumns.Columns.Add("Last Name");
            rightColumns.Columns.Add("Email Address");
            using (var wizard = new FrmExtendedImport { RightColumns = rightColumns.Columns })
            using (var category = new FrmImportedCategory { AllCategories = ContactListMethods.Instance.GetCategoriesTitles(false) })
            {
                // The category dialog is shown only after the wizard returns OK, and an empty
                // category name stops the import.
                if (wizard.ShowWizard(lines) == DialogResult.OK && category.ShowDialog() == DialogResult.OK && !string.IsNullOrEmpty(category.CategoryName))
                {
                    // The wizard form is passed as the owner for the replace prompts that the
                    // importer may show.
                    new ExternalContactsImport(wizard).ImportExternalContacts(GetContacts(wizard.DataSet), category.CategoryName);
                }
            }
        }

        /// <summary>
        /// Each column name loses its trailing digits and is looked up in RWizardColumnKeys. A
        /// match gets its number back without leading zeros, so "Sip URI2" becomes "SIP2" and
        /// "Phone (Business)05" becomes "OfficePhone5". Other names just lose their spaces, so
        /// "Display Name" becomes "DisplayName". Rows are yielded lazily as the importer enumerates
        /// them.
        /// </summary>
        private static IEnumerable<ContactImportInformation> GetContacts(DataTable table)
        {
            foreach (DataRow row in table.Rows)
            {
                var info = new Dictionary<string, string>();
                foreach (DataColumn column in table.Columns)
                {
                    string name = column.ColumnName.TrimEnd("0123456789".ToCharArray());
                    string key;
                    if (RWizardColumnKeys.TryGetValue(name, out key))
                    {
                        key += column.ColumnName.Substring(name.Length).TrimStart('0');
                    }
                    else
                    {
                        key = column.ColumnName.Replace(" ", string.Empty);
                    }
                    // The indexer overwrites, so when two columns map to one key the later
                    // column's value wins.
                    info[key] = Convert.ToString(row[column]);
                }
                yield return new ContactImportInformation(info, null);
            }
        }

        /// <summary>
        /// Joins each row's values with tabs and removes the trailing tab; the table needs at least
        /// one column, or Remove(-1) throws.
        /// </summary>
        public static List<string> GetLinesFromDataTable(DataTable table)
        {
            var result = new List<string>();
            foreach (DataRow row in table.Rows)
            {
                string resultString = string.Empty;
                for (int i = 0; i < table.Columns.Count; i++)
                {
                    resultString = resultString + row[i] + "\t";
                }
                resultString = resultString.Remove(resultString.Length - 1);
                result.Add(resultString);
            }
            return result;
        }

        /// <summary>
        /// The form is made visible on the first report, then gets both the message and the
        /// percentage.
        /// </summary>
        private void bgwImport_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (_formImportProgress != null)
            {
                if (!_formImportProgress.Visible)
                {
                    _formImportProgress.Visible = true;
                }
                _formImportProgress.Operation = Convert.ToString(e.UserState);
                _formImportProgress.Progress = e.ProgressPercentage;
            }
        }

        /// <summary>
        /// Closing the form raises FormClosed, whose handler clears _formImportProgress; errors
        /// from Close are logged.
        /// </summary>
        private void bgwImport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (_formImportProgress != null)
            {
                try
                {
                    _formImportProgress.Close();
                }
                catch (Exception ex)
                {
                    _logger.Log(LogLevel.Error, ex);
                }
            }
        }

        /// <summary>
        /// Requires an open import progress form, since _formImportProgress is dereferenced without
        /// a check.
        /// </summary>
        public void CancelImport()
        {
            _formImportProgress.Close();
        }

        #endregion

        /// <summary>
        /// Closing the export form runs frmExportProgress_FormClosed, which clears the field.
        /// </summary>
        private void bgwImportExport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (_formExportProgress != null)
            {
                _formExportProgress.Close();
            }
        }
    }
}
