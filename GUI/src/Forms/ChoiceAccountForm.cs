/*
 * Shows a small modal dialog that lists only the connected chat accounts and lets the user pick
 * one, optionally applying the choice to all contacts. The constructor builds the controls,
 * applies localized texts and fills the combo box before the caller shows the form. After OK, the
 * caller reads SelectedAccount and ShowMore. Each list entry wraps an account, and its ToString
 * supplies the text the combo box displays.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CommunicationProviders.Providers.LibPurple;
using Tools.Base.GUI;
using Locale;

namespace GUI.Forms
{
    [LicenseProvider(typeof (egkUGlTX0DmktRqHEE.eV2KpXFBxUd2YTmGSA))]
    public class ChoiceAccountForm : BaseForm
    {
        static ChoiceAccountForm()
        {
            LicenseManager.Validate(typeof (ChoiceAccountForm));
        }
        public ChoiceAccountForm(IEnumerable<LibPurpleAccount> accountList)
        {

            hy.SLV0fFIsptsZtjvFft17();
            // Must run first, because SetComponentText and SetAccounts both write to controls that
            // it creates.
            InitializeComponent();
            SetComponentText();
            SetAccounts(accountList);
            _titleBar.Text = Localization.GetString(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(107264));
        }

        /// <summary>
        /// Re-reads every localized string with redraw suspended, for example after a language
        /// change. This also overwrites any label text set earlier through SetTittle.
        /// </summary>
        public override void LoadTextBounds()
        {
            ControlHelper.SuspendDrawing(this);
            SetComponentText();
            ControlHelper.ResumeDrawing(this);
        }

        public void SetTittle(string title)
        {
            _accountLabel.Text = title;
        }
        public bool ShowMoreThanOne
        {
            get { return _forAllContacts.Visible; }
            set { _forAllContacts.Visible = value; }
        }
        /// <summary>
        /// Reports the inverse of the checkbox: true when "for all contacts" is left unchecked.
        /// </summary>
        public bool ShowMore
        {
            get { return !_forAllContacts.Checked; }
        }

        /// <summary>
        /// Accounts that are not connected are skipped. If none are connected, the list stays empty
        /// and SelectedAccount later returns null.
        /// </summary>
        private void SetAccounts(IEnumerable<LibPurpleAccount> accountList)
        {
            ClearAccountList();
            foreach (LibPurpleAccount account in accountList)
            {
                if (account.IsConnected)
                {
                    var item = new AccountInfo(account);
                    _chooseAccount.Items.Add(item);
                }
            }
            SelectFirstAccount();
        }

        [LicenseProvider(typeof (egkUGlTX0DmktRqHEE.eV2KpXFBxUd2YTmGSA))]
        private class AccountInfo
        {
            static AccountInfo()
            {
                LicenseManager.Validate(typeof (AccountInfo));
            }

            private LibPurpleAccount _account;
            public LibPurpleAccount Account
            {
                get { return _account; }
                private set { _account = value; }
            }
            public AccountInfo(LibPurpleAccount account)
            {
                hy.SLV0fFIsptsZtjvFft17();
                Account = account;

            }

            /// <summary>
            /// The combo box shows each item through ToString, so this full id built from the auth
            /// name and domain is the text the user sees.
            /// </summary>
            public override string ToString()
            {
                return Account.GetFullXMPPId(Account.AuthName, Account.Domain);
            }
        }

        private void ClearAccountList()
        {
            _chooseAccount.Items.Clear();
        }

        private void SelectFirstAccount()
        {
            if (_chooseAccount.Items.Count > 0)
            {
                // Preselecting the first entry means pressing OK without touching the list still
                // yields an account.
                _chooseAccount.SelectedIndex = 0;
            }
        }

        public LibPurpleAccount SelectedAccount
        {
            get
            {
                // The cast with as returns null both when nothing is selected and when the item is
                // not an AccountInfo, and both cases give a null account.
                var info = _chooseAccount.SelectedItem as AccountInfo;
                if (info == null)
                {
                    return null;
                }
                return info.Account;
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void SetComponentText()
        {
            _accountLabel.Text = Localization.GetString(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(107312));
            _OK.Text = Localization.GetString(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(107368));
            _forAllContacts.Text = Localization.GetString(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(107380));
            Text = Localization.GetString(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(107454));
        }
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            if (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eIyZVkxnm(1560))
                return;
            var resources = new global::System.ComponentModel.ComponentResourceManager(typeof (ChoiceAccountForm));
            this._titleBar = new global::Tools.Base.GUI.Controls.TitleBar();
            this._accountLabel = new global::System.Windows.Forms.Label();
            this._chooseAccount = new global::System.Windows.Forms.ComboBox();
            this._OK = new global::Tools.Base.GUI.Controls.ButtonEx();
            this._forAllContacts = new global::System.Windows.Forms.CheckBox();
            this.ShowInTaskbar = true;
            this.SuspendLayout();
            // 
            // _titleBar
            // 
            this._titleBar.ClosingEnabled = true;
            this._titleBar.ClosingVisible = true;
            this._titleBar.Dock = System.Windows.Forms.DockStyle.Top;
            this._titleBar.Location = new System.Drawing.Point(0, 0);
            this._titleBar.Margin = new System.Windows.Forms.Padding(0);
            this._titleBar.MaximizeEnabled = false;
            this._titleBar.MaximizeVisible = false;
            this._titleBar.MinimizeEnabled = false;
            this._titleBar.MinimizeVisible = false;
            this._titleBar.Name = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(107492);
            this._titleBar.Size = new System.Drawing.Size(278, 25);
            this._titleBar.TabIndex = 0;
            this._titleBar.TitleTextVisible = true;
            // 
            // _accountLabel
            // 
            this._accountLabel.AutoSize = false;
            this._accountLabel.AutoEllipsis = true;
            this._accountLabel.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this._accountLabel.Location = new System.Drawing.Point(10, 35);
            this._accountLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this._accountLabel.Name = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(107514);
            this._accountLabel.Size = new System.Drawing.Size(258, 13);
            this._accountLabel.TabIndex = 0;
            // 
            // _chooseAccount
            // 
            this._chooseAccount.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this._chooseAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._chooseAccount.FormattingEnabled = true;
            this._chooseAccount.Location = new System.Drawing.Point(10, 58);
            this._chooseAccount.Margin = new System.Windows.Forms.Padding(2);
            this._chooseAccount.Name = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(107544);
            this._chooseAccount.Size = new System.Drawing.Size(258, 21);
            this._chooseAccount.TabIndex = 1;
            // 
            // _OK
            // 
            this._OK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this._OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._OK.Location = new System.Drawing.Point(192, 88);
            this._OK.Margin = new System.Windows.Forms.Padding(2);
            this._OK.Name = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(107576);
            this._OK.Size = new System.Drawing.Size(75, 25);
            this._OK.TabIndex = 2;
            this._OK.UseVisualStyleBackColor = false;
            // 
            // _forAllContacts
            // 
            this._forAllContacts.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this._forAllContacts.AutoSize = true;
            this._forAllContacts.BackColor = System.Drawing.Color.Transparent;
            this._forAllContacts.ForeColor = System.Drawing.Color.Silver;
            this._forAllContacts.Location = new System.Drawing.Point(13, 93);
            this._forAllContacts.Margin = new System.Windows.Forms.Padding(2);
            this._forAllContacts.Name = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(107586);
            this._forAllContacts.Size = new System.Drawing.Size(98, 17);
            this._forAllContacts.TabIndex = 7;
            this._forAllContacts.UseVisualStyleBackColor = false;
            this._forAllContacts.Visible = false;
            // 
            // ChoiceAccountForm
            // 
            this.AcceptButton = this._OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CanResize = false;
            this.ClientSize = new System.Drawing.Size(278, 124);
            this.Controls.Add(this._forAllContacts);
            this.Controls.Add(this._OK);
            this.Controls.Add(this._chooseAccount);
            this.Controls.Add(this._accountLabel);
            this.Controls.Add(this._titleBar);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(107620);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private IContainer components;
        private Tools.Base.GUI.Controls.TitleBar _titleBar;
        private Label _accountLabel;
        private ComboBox _chooseAccount;
        /// <summary>
        /// Its DialogResult of OK, together with AcceptButton, makes both a click and the Enter key
        /// close the dialog with OK.
        /// </summary>
        private Tools.Base.GUI.Controls.ButtonEx _OK;
        private CheckBox _forAllContacts;
    }
}
