namespace GUI.Forms
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    using Locale;

    /// <summary>
    /// Tooltip window over an import column that cannot be matched: pick the field it stands for, or remove it.
    /// Picking closes the window; the owner reads OldName, NewName and NeedRemove in FormClosing.
    /// </summary>
    public class FrmChooseColumn : Form
    {
        private readonly ListBox _columns = new ListBox { Dock = DockStyle.Fill };
        private readonly Timer _hideTimer = new Timer { Interval = 500 };

        public FrmChooseColumn()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            TopMost = true;
            Size = new Size(180, 160);
            Controls.Add(_columns);
            var remove = new Button { Text = Localization.GetString("Remove"), Dock = DockStyle.Bottom };
            remove.Click += (sender, e) =>
            {
                NeedRemove = true;
                Close();
            };
            Controls.Add(remove);
            _columns.Click += (sender, e) =>
            {
                if (_columns.SelectedItem == null)
                    return;
                NewName = (string)_columns.SelectedItem;
                Close();
            };
            _hideTimer.Tick += (sender, e) =>
            {
                _hideTimer.Stop();
                Visible = false;
            };
        }

        public string OldName { get; private set; }

        public string NewName { get; private set; }

        public bool NeedRemove { get; private set; }

        public void Show(string oldName, Point location, List<string> rightColumns)
        {
            StopTimer();
            OldName = oldName;
            NewName = null;
            NeedRemove = false;
            _columns.Items.Clear();
            _columns.Items.AddRange(rightColumns.ToArray());
            Location = location;
            Show();
        }

        public void HideToolTip()
        {
            _hideTimer.Start();
        }

        public void StopTimer()
        {
            _hideTimer.Stop();
        }
    }
}
