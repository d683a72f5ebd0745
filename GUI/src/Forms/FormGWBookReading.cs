/*
 * A small modal dialog with a marquee progress bar, shown while contacts are read from an address
 * book. The contacts-loaded event handler turns each named contact into a positional row list,
 * stores the rows in Contacts and sets DialogResult to OK, which closes the dialog. Cancel
 * detaches that handler and ends the dialog with Abort. Execute only detaches the handler and
 * returns None.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GWConnect2;
using Locale;
using ElleLia.Abstract;
using ElleLia.Common;
using ElleLia.Enums;
using ElleLia.SoapEngine.Interfaces;
using Tools.Base.GUI.Controls;
using Tools.Base.GUI;

namespace GUI.Forms
{
    public class FormGWBookReading : BaseForm
    {        
        private readonly string _addressBookId;
        private readonly IGWEngine _gwEngine;
        private readonly IEnvironmentDriver _exchangeEngine;

        private System.ComponentModel.IContainer components = null;
        private ProgressBar pbOperationProgress;
        private TitleBar _titleBar;
        private ButtonEx _bCancel;

        /// <summary>
        /// Each inner list is one contact row in the fixed column order built by GetContactInfo.
        /// </summary>
        private List<List<object>> contactsList;
        private Dictionary<string, Dictionary<string, string>> contactsInfo;

        public FormGWBookReading(string book, IGWEngine gwEngine, IEnvironmentDriver exchangeEngine)
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it sets text on the controls created there.
            SetComponentText();

            _addressBookId = book;
            _exchangeEngine = exchangeEngine;
            _gwEngine = gwEngine;

            pbOperationProgress.MarqueeAnimationSpeed = 30;
            pbOperationProgress.Step = 3;
            // The marquee style makes the bar loop without a known percentage, since no progress
            // count is reported.
            pbOperationProgress.Style = ProgressBarStyle.Marquee;
        }
        
        public List<List<object>> Contacts
        {
            get { return contactsList; }
            private set { contactsList = value; }
        }

        public Dictionary<string, Dictionary<string, string>> ContactsInfo
        {
            get
            {
                return contactsInfo;
            }
            private set
            {
                contactsInfo = value;
            }
        }

        public override void LoadTextBounds()
        {
            // Drawing is suspended so that the changed texts repaint once, without flicker.
            ControlHelper.SuspendDrawing(this);
            SetComponentText();
            ControlHelper.ResumeDrawing(this);
        }

        public DialogResult Execute()
        {
            _gwEngine.ContactsLoadFromAddressBookEvent -= GWEngineContactsLoadFromABEvent;
            return DialogResult.None;
        }

        #region GWEngines var

        private void GWEngineContactsLoadFromABEvent(object sender, ContactsLoadFromAddressBookArgs e)
        {
            var contacts = e.Contacts;
            if (contacts != null)
            {
                // Each load replaces the previous rows. A null contact set leaves Contacts null,
                // but the dialog still closes with OK.
                Contacts = new List<List<object>>();
                foreach (var contact in contacts)
                {
                    // Contacts with an empty display name get no row.
                    if (!string.IsNullOrEmpty(contact[FieldsForImport.RFieldDisplayName]))
                    {
                        var contactInfo = GetContactInfo(contact);
                        Contacts.Add(contactInfo);
                    }
                }
            }
            else
                Contacts = null;
            // Setting DialogResult on a modal form closes it and returns this value from
            // ShowDialog.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Builds one 16-entry row: 0 is the selected flag, 1-3 are the names, 4-8 are the Yahoo,
        /// ICQ, AIM, MSN and Skype buddies, 9-12 are the work fields, 13 is the provider id, 14 is
        /// the avatar and 15 is the contact itself. Readers index by position, so the order must
        /// not change.
        /// </summary>
        private List<object> GetContactInfo(ExternalContact contact)
        {
            //bool - selected
            var contactInfo = new List<object> { false };

            //3 first fields - name
            contactInfo.Add(contact[FieldsForImport.RFieldDisplayName]);
            contactInfo.Add(contact[FieldsForImport.RFieldFirstName]);
            contactInfo.Add(contact[FieldsForImport.RFieldLastName]);
            //buddies
            contactInfo.Add(contact[BuddyType.Yahoo.ToString()]);
            contactInfo.Add(contact[BuddyType.ICQ.ToString()]);
            contactInfo.Add(contact[BuddyType.AIM.ToString()]);
            contactInfo.Add(contact[BuddyType.MSN.ToString()]);
            contactInfo.Add(contact[BuddyType.SKYPE.ToString()]);

            //work info
            contactInfo.Add(contact[FieldsForImport.RFieldCompany]);
            contactInfo.Add(contact[FieldsForImport.RFieldTitle]);
            contactInfo.Add(contact[FieldsForImport.RFieldDepartment]);
            contactInfo.Add(contact[FieldsForImport.RFieldBusinessAddress]);

            contactInfo.Add(contact[FieldsForImport.RFieldProviderId]);
            contactInfo.Add(contact.Avatar);
            contactInfo.Add(contact);

            return contactInfo;
        }
        #endregion

        #region ClickEvents

        private void CancelClick(object sender, EventArgs e)
        {
            // Detaching first means a load that finishes later no longer reaches this form.
            _gwEngine.ContactsLoadFromAddressBookEvent -= GWEngineContactsLoadFromABEvent;
            DialogResult = DialogResult.Abort;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Only designer components are released here. The engines passed in are not disposed.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region SetComponentsText

        private void SetComponentText()
        {
            _bCancel.Text = Localization.GetString("Cancel");
            _titleBar.Text = Localization.GetString("ReadingDatabase");
        }
        #endregion

        /// <summary>
        /// Creates and lays out the progress bar, title bar and Cancel button, and wires the Cancel
        /// click.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FormGWBookReading));
            pbOperationProgress = new ProgressBar();
            _titleBar = new TitleBar();
            _bCancel = new ButtonEx();
            SuspendLayout();

            pbOperationProgress.Location = new System.Drawing.Point(10, 35);
            pbOperationProgress.Name = "pbOperationProgress";
            pbOperationProgress.Size = new System.Drawing.Size(270, 23);
            pbOperationProgress.TabIndex = 1;

            _titleBar.ClosingEnabled = true;
            _titleBar.ClosingVisible = true;
            _titleBar.Dock = DockStyle.Top;
            _titleBar.Location = new System.Drawing.Point(0, 0);
            _titleBar.Margin = new Padding(0);
            _titleBar.MaximizeEnabled = true;
            _titleBar.MaximizeVisible = false;
            _titleBar.MinimizeEnabled = true;
            _titleBar.MinimizeVisible = false;
            _titleBar.Name = "_titleBar";
            _titleBar.Size = new System.Drawing.Size(290, 25);
            _titleBar.TabIndex = 2;
            _titleBar.TitleTextVisible = true;

            _bCancel.Location = new System.Drawing.Point(107, 68);
            _bCancel.Name = "_bCancel";
            _bCancel.Size = new System.Drawing.Size(75, 25);
            _bCancel.TabIndex = 3;
            _bCancel.Click += CancelClick;

            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(290, 103);
            Controls.Add(_bCancel);
            Controls.Add(_titleBar);
            Controls.Add(pbOperationProgress);
            Name = "FormGWBookReading";
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }
    }
}
