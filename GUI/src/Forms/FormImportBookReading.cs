/*
 * Shows a small modal dialog with a marquee progress bar while an external contact provider reads
 * an address book, then hands back the contacts it received. Execute subscribes to the provider's
 * load event only for as long as the dialog is shown. When the event fires, each contact with a
 * non-empty display name becomes one positional row in Contacts, and the dialog closes with OK.
 * Pressing Cancel unsubscribes early and closes with Abort, so callers should read Contacts only
 * after an OK result.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ElleLia.Abstract;
using ElleLia.Common;
using ElleLia.Enums;
using Tools.Base.GUI;
using Tools.Base.GUI.Controls;
using Locale;

namespace GUI.Forms {
    public class FormImportBookReading : BaseForm {
        private readonly string _addressBookName;
        private readonly IExternalContactProvider _contactProvider;
        private IContainer components;
        private ProgressBar pbOperationProgress;
        private TitleBar _titleBar;
        private ButtonEx _bCancel;

        public FormImportBookReading(string book, IExternalContactProvider contactProvider) {
            InitializeComponent();
            // Texts are applied only after InitializeComponent, because SetComponentText writes
            // into the button and title bar that it creates.
            SetComponentText();
            _addressBookName = book;
            _contactProvider = contactProvider;
            // Marquee style animates continuously, since the provider reports no progress count
            // that the bar could show.
            pbOperationProgress.MarqueeAnimationSpeed = 30;
            pbOperationProgress.Step = 3;
            pbOperationProgress.Style = ProgressBarStyle.Marquee;
        }

        public override void LoadTextBounds() {
            // Drawing is suspended so that both text changes are painted once, not control by
            // control.
            ControlHelper.SuspendDrawing(this);
            SetComponentText();
            ControlHelper.ResumeDrawing(this);
        }

        private List<List<object>> _contacts;

        public List<List<object>> Contacts {
            get {
                return _contacts;
            }
            private set {
                _contacts = value;
            }
        }

        /// <summary>
        /// The handler is attached before ShowDialog blocks and detached after it returns, so the
        /// event only reaches this form while the dialog is open.
        /// </summary>
        public DialogResult Execute() {
            _contactProvider.ContactsLoadFromAddressBookEvent += ExternalContactsLoadFromAddressBookEvent;
            var result = ShowDialog();
            _contactProvider.ContactsLoadFromAddressBookEvent -= ExternalContactsLoadFromAddressBookEvent;
            return result;
        }

        /// <summary>
        /// Contacts ends up as an empty list when the provider sends an empty collection, and as
        /// null when it sends none. Setting DialogResult closes the modal dialog, which makes
        /// ShowDialog in Execute return OK.
        /// </summary>
        private void ExternalContactsLoadFromAddressBookEvent(object sender, ContactsLoadFromAddressBookArgs e) {
            Contacts = new List<List<object>>();
            var contacts = e.Contacts;
            if(contacts != null) {
                Contacts = new List<List<object>>();
                foreach(var contact in contacts) {
                    // Contacts without a display name are skipped, so three received contacts with
                    // one blank name yield two rows.
                    if(!string.IsNullOrEmpty(contact[FieldsForImport.RFieldDisplayName])) {
                        var info = GetContactInfo(contact);
                        Contacts.Add(info);
                    }
                }
            } else {
                Contacts = null;
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Builds a 16-entry row whose meaning is fixed by position: a false flag first, then the
        /// name and buddy fields, avatar at index 14 and the source contact at index 15. Anything
        /// reading Contacts must use these indexes, so reordering the entries changes their
        /// meaning.
        /// </summary>
        private List<object> GetContactInfo(ExternalContact contact) {
            var info = new List<object>
            {
                false,
                contact[FieldsForImport.RFieldDisplayName],
                contact[FieldsForImport.RFieldFirstName],
                contact[FieldsForImport.RFieldLastName],
                contact[BuddyType.Facebook.ToString()],
                contact[BuddyType.SIP.ToString()],
                contact[BuddyType.SIP_C_P.ToString()],
                contact[BuddyType.GoogleTalk.ToString()],
                contact[BuddyType.SKYPE.ToString()],
                contact[FieldsForImport.RFieldCompany],
                contact[FieldsForImport.RFieldTitle],
                contact[FieldsForImport.RFieldDepartment],
                contact[FieldsForImport.RFieldBusinessAddress],
                contact[FieldsForImport.RFieldProviderId],
                contact.Avatar,
                contact
            };
            return info;
        }

        private void CancelClick(object sender, System.EventArgs e) {
            // Detaching here keeps a load that finishes after cancelling from replacing Contacts
            // or turning the Abort result into OK.
            _contactProvider.ContactsLoadFromAddressBookEvent -= ExternalContactsLoadFromAddressBookEvent;
            DialogResult = DialogResult.Abort;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both strings are looked up by key on every call, so calling this again after a language
        /// change refreshes them.
        /// </summary>
        private void SetComponentText() {
            _bCancel.Text = Localization.GetString("RalrelixButtonCancel");
            _titleBar.Text = Localization.GetString("ImportContactsFromBook");
        }

        private void InitializeComponent() {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FormImportBookReading));
            pbOperationProgress = new System.Windows.Forms.ProgressBar();
            this._titleBar = new Tools.Base.GUI.Controls.TitleBar();
            this._bCancel = new Tools.Base.GUI.Controls.ButtonEx();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.pbOperationProgress.Location = new System.Drawing.Point(10, 35);
            this.pbOperationProgress.Name = "progressBar1";
            this.pbOperationProgress.Size = new System.Drawing.Size(270, 23);
            this.pbOperationProgress.TabIndex = 1;
            // 
            // _titleBar
            // 
            this._titleBar.ClosingEnabled = true;
            this._titleBar.ClosingVisible = true;
            this._titleBar.Dock = System.Windows.Forms.DockStyle.Top;
            this._titleBar.Location = new System.Drawing.Point(0, 0);
            this._titleBar.Margin = new System.Windows.Forms.Padding(0);
            this._titleBar.MaximizeEnabled = true;
            this._titleBar.MaximizeVisible = false;
            this._titleBar.MinimizeEnabled = true;
            this._titleBar.MinimizeVisible = false;
            this._titleBar.Name = "_titleBar";
            this._titleBar.Size = new System.Drawing.Size(290, 25);
            this._titleBar.TabIndex = 2;
            this._titleBar.TitleTextVisible = true;
            // 
            // _bCancel
            // 
            this._bCancel.Location = new System.Drawing.Point(107, 68);
            this._bCancel.Name = "_bCancel";
            this._bCancel.Size = new System.Drawing.Size(75, 25);
            this._bCancel.TabIndex = 3;
            this._bCancel.Click += new System.EventHandler(this.CancelClick);
            // 
            // ImportBookReadingContacts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(290, 103);
            this.Controls.Add(this._bCancel);
            this.Controls.Add(_titleBar);
            this.Controls.Add(this.pbOperationProgress);
            this.Name = "ImportBookReadingContacts";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);

        }
    }
}
