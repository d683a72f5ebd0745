using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DataStore.HistoryProcessing;

namespace GUI.WPF.SmsHistory.View
{
    /// <summary>
    /// The history of one event type (SMS, CALL, FILE, ...) of the last days: its rows come from
    /// GetHistory, the store's own changes are passed on through AddHistory, UpdateHistory and
    /// RemoveHistory, and the row's actions are handed to the main window through the events.
    /// </summary>
    public abstract class HistoryWindow : Window
    {
        private const int RDaysShown = 30;

        private readonly DataGrid _grid;

        protected HistoryWindow(string title)
        {
            Title = title;
            Width = 600;
            Height = 400;
            _grid = new DataGrid { IsReadOnly = true, AutoGenerateColumns = true, SelectionMode = DataGridSelectionMode.Extended };
            var menu = new ContextMenu();
            AddMenuItem(menu, "Call", () => MakeSipCallClicked(this, CallArgs()));
            AddMenuItem(menu, "Skype call", () => MakeSkypeCallClicked(this, CallArgs()));
            AddMenuItem(menu, "Send SMS", () => SendSMSClicked(this, new SendSmsEventArgs(Selected("Number"), Selected("Name"), SelectedContactId())));
            AddMenuItem(menu, "Add contact", () => AddContactClicked(this, new AddContactEventArgs(Selected("Account_Type"), Selected("Number"))));
            AddMenuItem(menu, "Delete", () => RemoveHistoryItems?.Invoke(SelectedIds()));
            AddMenuItem(menu, "Clear", () =>
            {
                ClearHistory?.Invoke(EventType);
                UpdateHistory();
            });
            _grid.ContextMenu = menu;
            Content = _grid;
        }

        public event EventHandler<CallEventArgs> MakeSipCallClicked = delegate { };

        public event EventHandler<CallEventArgs> MakeSkypeCallClicked = delegate { };

        public event EventHandler<SendSmsEventArgs> SendSMSClicked = delegate { };

        public event EventHandler<AddContactEventArgs> AddContactClicked = delegate { };

        public event Action<string> ClearHistory;

        public Func<string, DateTime, DateTime, DataTable> GetHistory { get; set; }

        public Action<IEnumerable<long>> RemoveHistoryItems { get; set; }

        public Func<string, string> ResolvContactNameByPhoneNumber { get; set; }

        public DateTime From { get; private set; }

        /// <summary>Limits the rows shown, as a DataView row filter; empty shows all.</summary>
        protected string RowFilter { get; set; }

        /// <summary>The Event_Type of the rows shown.</summary>
        protected abstract string EventType { get; }

        public void LoadSettings()
        {
            UpdateHistoryFilter();
        }

        public void UpdateHistoryFilter()
        {
            From = DateTime.Today.AddDays(-RDaysShown);
        }

        public void UpdateHistory()
        {
            if (GetHistory == null)
            {
                return;
            }
            var table = GetHistory(EventType, From, DateTime.Now);
            if (ResolvContactNameByPhoneNumber != null)
            {
                foreach (DataRow row in table.Rows.Cast<DataRow>().Where(r => String.IsNullOrEmpty(r["Name"] as string)))
                {
                    row["Name"] = ResolvContactNameByPhoneNumber(row["Number"] as string);
                }
            }
            table.DefaultView.RowFilter = RowFilter ?? String.Empty;
            Dispatcher.Invoke(() => _grid.ItemsSource = table.DefaultView);
        }

        public void UpdateHistory(object sender, EventAddHistoryArgs e)
        {
            UpdateHistory();
        }

        public void AddHistory(object sender, EventAddHistoryArgs e)
        {
            UpdateHistory();
        }

        public void RemoveHistory(object sender, EventRemoveHistoryArgs e)
        {
            UpdateHistory();
        }

        private static void AddMenuItem(ContextMenu menu, string header, Action action)
        {
            var item = new MenuItem { Header = header };
            item.Click += (sender, e) => action();
            menu.Items.Add(item);
        }

        private IEnumerable<DataRowView> SelectedRows()
        {
            return _grid.SelectedItems.OfType<DataRowView>();
        }

        private string Selected(string column)
        {
            var row = SelectedRows().FirstOrDefault();
            return row == null || !row.Row.Table.Columns.Contains(column) ? String.Empty : Convert.ToString(row[column]);
        }

        private int SelectedContactId()
        {
            int id;
            return Int32.TryParse(Selected("Contact_Id"), out id) ? id : -1;
        }

        private CallEventArgs CallArgs()
        {
            return new CallEventArgs(Selected("Name"), Selected("Number"), SelectedContactId());
        }

        private List<long> SelectedIds()
        {
            return SelectedRows().Where(r => r.Row.Table.Columns.Contains("Id")).Select(r => Convert.ToInt64(r["Id"])).ToList();
        }
    }

    public class SmsHistoryWindow : HistoryWindow
    {
        public SmsHistoryWindow()
            : base(Locale.Localization.GetString("SMS.Header0"))
        {
        }

        protected override string EventType => "SMS";
    }
}
