namespace GUI.Forms
{
    using System;
    using System.Windows.Forms;

    using Locale;

    /// <summary>
    /// Shows the progress of a long contact list operation (export, import); can be cancelled.
    /// </summary>
    public class ProgressForm : Form
    {
        private readonly Label _operation = new Label { Dock = DockStyle.Top, Height = 30 };
        private readonly ProgressBar _progress = new ProgressBar { Dock = DockStyle.Top, Height = 20 };

        public ProgressForm(bool canCancel)
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ControlBox = false;
            ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(320, 90);
            var cancel = new Button { Text = Localization.GetString("Cancel"), Dock = DockStyle.Bottom, Visible = canCancel };
            cancel.Click += (sender, e) =>
            {
                Canceled = true;
                Close();
            };
            Controls.Add(cancel);
            Controls.Add(_progress);
            Controls.Add(_operation);
        }

        public bool Canceled { get; private set; }

        public string Title
        {
            get { return Text; }
            set { Text = value; }
        }

        public string Operation
        {
            get { return _operation.Text; }
            set { _operation.Text = value; }
        }

        public int Progress
        {
            get { return _progress.Value; }
            set { _progress.Value = Math.Max(_progress.Minimum, Math.Min(_progress.Maximum, value)); }
        }
    }
}
