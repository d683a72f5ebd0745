namespace GUI.Forms
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using GarviDex.Objects;
    using Locale;

    /// <summary>
    /// Asks which SIP account a call goes out through when several are enabled; OK returns the chosen one.
    /// </summary>
    public class SelectSipNumberForm : Form
    {
        private readonly ListBox _accounts;

        public SelectSipNumberForm(List<TorbeLioSip> accounts)
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(320, 180);

            _accounts = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
            foreach (var account in accounts)
            {
                _accounts.Items.Add(new SipNumberItem(account));
            }
            if (_accounts.Items.Count > 0)
            {
                _accounts.SelectedIndex = 0;
            }
            _accounts.DoubleClick += (s, e) => { if (SelectedSipNumber != null) DialogResult = DialogResult.OK; };

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 34 };
            var cancel = new Button { Text = Localization.GetString("ButtonCancel"), DialogResult = DialogResult.Cancel };
            var ok = new Button { Text = Localization.GetString("ButtonOK"), DialogResult = DialogResult.OK };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(_accounts);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>The account selected in the list, or null.</summary>
        public SipNumberItem SelectedSipNumber
        {
            get { return _accounts.SelectedItem as SipNumberItem; }
        }
    }

    /// <summary>A SIP account in the selection list, named by its address.</summary>
    public class SipNumberItem
    {
        public SipNumberItem(TorbeLioSip account)
        {
            Account = account;
            AccountSid = string.Format("{0}@{1}", account.UserID, account.Host);
        }

        public TorbeLioSip Account { get; private set; }

        /// <summary>The account's address, user@host, as SipGod names its accounts.</summary>
        public string AccountSid { get; private set; }

        public override string ToString()
        {
            return string.IsNullOrEmpty(Account.Name) ? AccountSid : string.Format("{0} ({1})", Account.Name, AccountSid);
        }
    }
}
