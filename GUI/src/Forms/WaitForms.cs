namespace GUI.Forms
{
    using System.Drawing;
    using System.Windows.Forms;

    using Locale;

    /// <summary>
    /// Modal "please wait" window; closed by the caller through DialogResult, or by the user where cancel is allowed.
    /// </summary>
    public class WaitFormImportBooks : Form
    {
        public WaitFormImportBooks(string caption, string message, bool canCancel)
        {
            Text = caption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ControlBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(320, 80);
            Controls.Add(new Label { Text = message, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
            if (canCancel)
            {
                var cancel = new Button { Text = Localization.GetString("Cancel"), Dock = DockStyle.Bottom, DialogResult = DialogResult.Cancel };
                Controls.Add(cancel);
                CancelButton = cancel;
            }
        }
    }

    /// <summary>
    /// Non-modal "please wait" window over an owner form, shown and hidden from any thread.
    /// </summary>
    public class WaitFormAsync
    {
        private readonly Form _owner;
        private readonly WaitFormImportBooks _form;

        public WaitFormAsync(string caption, string message, Form owner)
        {
            _owner = owner;
            _form = new WaitFormImportBooks(caption, message, false) { StartPosition = FormStartPosition.CenterScreen };
        }

        public void StartShow()
        {
            Run(() => _form.Show(_owner));
        }

        public void StopShow()
        {
            Run(() => _form.Close());
        }

        private void Run(MethodInvoker action)
        {
            if (_owner != null && _owner.IsHandleCreated && _owner.InvokeRequired)
                _owner.BeginInvoke(action);
            else
                action();
        }
    }
}
