using System.Drawing;
using System.Windows.Forms;
using DataStore.Operations;

namespace GUI.Calls
{
    /// <summary>
    /// The notes of one call: shows the note the call's history record holds and saves the edited
    /// text back to that record.
    /// </summary>
    public class NotesForm : Form
    {
        private readonly long _historyId;
        private readonly TextBox _text;

        public NotesForm(long historyId, string title)
        {
            _historyId = historyId;
            Text = title;
            Size = new Size(320, 240);
            _text = new TextBox { Multiline = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Vertical };
            _text.Text = ContactListMethods.Instance.HistoryMap.GetNoteByHistory(historyId);
            var save = new Button { Text = Locale.Localization.GetString("Save"), Dock = DockStyle.Bottom };
            save.Click += (sender, e) => Close();
            Controls.Add(_text);
            Controls.Add(save);
            FormClosing += (sender, e) => ContactListMethods.Instance.HistoryMap.UpdateNote(_historyId, _text.Text);
        }

        public static void ShowNotes(long historyId, string title, bool topMost)
        {
            if (historyId < 0)
            {
                return;
            }
            new NotesForm(historyId, title) { TopMost = topMost }.Show();
        }
    }
}
