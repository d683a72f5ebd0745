/*
 * A dialog where the user ticks which of twelve contact fields to include. The constructor builds
 * the controls, applies localized text, then ticks boxes from a collection of twelve
 * "True"/"False" strings kept in a fixed order. OK rebuilds that collection in the same order,
 * stores it in ContactsColumns and sets DialogResult.OK. Any other close reports Cancel. The index
 * order in SetCheckedColumns and ButtonOK_Click must stay identical, or flags land on the wrong
 * fields.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Forms;
using Tools.Base.GUI;
using Tools.Base.GUI.Controls;

namespace GUI.Forms
{
	/// <summary>
	/// Settings dialog choosing the contact columns to import.
	/// </summary>
	public class FormImportContactsSettings : BaseForm
	{
		private IContainer components;
		private Panel _panel;
		private SplitContainer scForm;
		private ButtonEx bClose;
		private GroupBoxEx gbColumns;
		private CheckBox cbFirstName;
		private CheckBox cbLastName;
		private CheckBox cbFax;
		private CheckBox cbOfficePhone;
		private CheckBox cbMobilePhone;
		private CheckBox cbBusinessAddress;
		private CheckBox cbHomePhone;
		private CheckBox cbEMail;
		private CheckBox cbDisplayName;
		private CheckBox cbOrganization;
		private CheckBox cbJob;
		private CheckBox cbDepartment;
		private TitleBar _titleBar;
		private ButtonEx _bOK;
		
		public FormImportContactsSettings(StringCollection contactsColumns)
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			
			// Localize Components
			SetComponentText();
			
			#region LoadBounds
			
			// Holds the caller's collection until OK replaces it, so a cancelled dialog hands back
			// the same instance it was given.
			ContactsColumns = contactsColumns;
			
			SetCheckedColumns(ContactsColumns);
			#endregion
		}
		
		public override void LoadTextBounds() {
			// Drawing is suspended so the controls don't repaint once per relabelled control while
			// every text is reassigned.
			ControlHelper.SuspendDrawing(this);
			SetComponentText();
			ControlHelper.ResumeDrawing(this);
		}
		
		/// <summary>
		/// Columns to export/import
		/// </summary>
		public StringCollection ContactsColumns { get; private set; }
		
		void SetCheckedColumns(StringCollection columns)
		{
			// A collection with fewer than twelve entries leaves every box at its designer
			// default, which is unchecked. Entries past index 11 are ignored. A null collection
			// throws here.
			if (columns.Count < 12) return;
			
			// Index 0 is the display name and index 11 the business address. An entry checks its
			// box only if it equals "True" ignoring case, so "true" checks it, while "1", "yes" or
			// null leave it unchecked.
			cbDisplayName.Checked = bool.TrueString.Equals(columns[0], StringComparison.CurrentCultureIgnoreCase);
			cbFirstName.Checked = bool.TrueString.Equals(columns[1], StringComparison.CurrentCultureIgnoreCase);
			cbLastName.Checked = bool.TrueString.Equals(columns[2], StringComparison.CurrentCultureIgnoreCase);
			cbEMail.Checked = bool.TrueString.Equals(columns[3], StringComparison.CurrentCultureIgnoreCase);
			cbOfficePhone.Checked = bool.TrueString.Equals(columns[4], StringComparison.CurrentCultureIgnoreCase);
			cbMobilePhone.Checked = bool.TrueString.Equals(columns[5], StringComparison.CurrentCultureIgnoreCase);
			cbHomePhone.Checked = bool.TrueString.Equals(columns[6], StringComparison.CurrentCultureIgnoreCase);
			cbFax.Checked = bool.TrueString.Equals(columns[7], StringComparison.CurrentCultureIgnoreCase);
			cbOrganization.Checked = bool.TrueString.Equals(columns[8], StringComparison.CurrentCultureIgnoreCase);
			cbJob.Checked = bool.TrueString.Equals(columns[9], StringComparison.CurrentCultureIgnoreCase);
			cbDepartment.Checked = bool.TrueString.Equals(columns[10], StringComparison.CurrentCultureIgnoreCase);
			cbBusinessAddress.Checked = bool.TrueString.Equals(columns[11], StringComparison.CurrentCultureIgnoreCase);
		}
		
		void GWContactsSettingsForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Closing through the Cancel button or the title bar ends as Cancel, so callers need
			// only test for OK.
			if (DialogResult != DialogResult.OK)
				DialogResult = DialogResult.Cancel;
		}
		
		/// <summary>
		/// Draws the text of a disabled checkbox in the disabled style.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void CheckBox_Paint(object sender, PaintEventArgs e)
		{
			var cb = sender as CheckBox;
			// Draw the text of disabled checkboxes
			if (cb != null && !cb.Enabled) {
				// Calculate text size
				var size = e.Graphics.MeasureString(cb.Text, cb.Font);
				// Left space
				int leftMargin = 17;
				
				// Draw Text
				var brushRect = new System.Drawing.Rectangle(leftMargin, 0, (int)size.Width, (int)size.Height);
				// The text rectangle starts 17 pixels from the left at the top. Its size is the
				// measured text, truncated to whole pixels, and it is drawn over the default
				// painting with a transparent background.
				ControlPaint.DrawStringDisabled(
					e.Graphics,
					cb.Text,
					cb.Font,
					System.Drawing.Color.Transparent,
					brushRect, TextFormatFlags.Default);
			}
		}
		
		void ButtonOK_Click(object sender, EventArgs e)
		{
			#region SaveBounds
			
			// Entries must follow the order read in SetCheckedColumns. Each entry is
			// bool.ToString(), so ticking only e-mail yields "False","False","False","True"
			// followed by eight "False".
			var cols = new StringCollection();
			cols.Add(cbDisplayName.Checked.ToString());
			cols.Add(cbFirstName.Checked.ToString());
			cols.Add(cbLastName.Checked.ToString());
			cols.Add(cbEMail.Checked.ToString());
			cols.Add(cbOfficePhone.Checked.ToString());
			cols.Add(cbMobilePhone.Checked.ToString());
			cols.Add(cbHomePhone.Checked.ToString());
			cols.Add(cbFax.Checked.ToString());
			cols.Add(cbOrganization.Checked.ToString());
			cols.Add(cbJob.Checked.ToString());
			cols.Add(cbDepartment.Checked.ToString());
			cols.Add(cbBusinessAddress.Checked.ToString());
			
			// A new collection replaces the old reference, and the caller's original instance is
			// left unchanged.
			ContactsColumns = cols;
			
			
			#endregion
			// Setting DialogResult closes a modal form, and the FormClosing handler then keeps OK.
			DialogResult = DialogResult.OK;
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		void SetComponentText()
		{
			// Runs from the constructor and again from LoadTextBounds, which refreshes every label
			// from the localization lookup each time.
			_titleBar.Text = Locale.Localization.GetString("Title_ExportContacts_ContactsExportSettings");
			gbColumns.Text = Locale.Localization.GetString("Group_Columns");
			cbOrganization.Text = Locale.Localization.GetString("Control_cbOrganization.Text"); //$NON-NLS-1$
			cbDepartment.Text = Locale.Localization.GetString("Control_cbDepartment.Text"); //$NON-NLS-1$
			cbFirstName.Text = Locale.Localization.GetString("Control_cbFirstName.Text"); //$NON-NLS-1$
			cbLastName.Text = Locale.Localization.GetString("Control_cbLastName.Text"); //$NON-NLS-1$
			cbFax.Text = Locale.Localization.GetString("Control_cbFax.Text"); //$NON-NLS-1$
			cbOfficePhone.Text = Locale.Localization.GetString("Control_cbOfficePhone.Text"); //$NON-NLS-1$
			cbMobilePhone.Text = Locale.Localization.GetString("Control_cbMobilePhone.Text"); //$NON-NLS-1$
			cbBusinessAddress.Text = Locale.Localization.GetString("Control_cbBusinessAddress.Text"); //$NON-NLS-1$
			cbHomePhone.Text = Locale.Localization.GetString("Control_cbHomePhone.Text"); //$NON-NLS-1$
			cbEMail.Text = Locale.Localization.GetString("Control_cbEMail.Text"); //$NON-NLS-1$
			cbDisplayName.Text = Locale.Localization.GetString("Control_cbDisplayName.Text"); //$NON-NLS-1$
			_bOK.Text = Locale.Localization.GetString("Control_bOk.Text"); //$NON-NLS-1$
			bClose.Text = Locale.Localization.GetString("Control_bCancel.Text"); //$NON-NLS-1$
			this.Text = Locale.Localization.GetString("Control_GWContactsSettingsForm.Text"); //$NON-NLS-1$
			cbJob.Text = Locale.Localization.GetString("Control_Job"); //$NON-NLS-1$
		}
		
		/// <summary>
		/// Docks the title bar on top and fills the rest with a split container: the checkbox group
		/// sits above and the buttons in the fixed lower panel. cbDisplayName is created disabled
		/// and without the Paint handler that the other eleven boxes share. AcceptButton makes
		/// Enter run ButtonOK_Click, and bClose closes the dialog with Cancel.
		/// </summary>
		void InitializeComponent()
		{
			_panel = new Panel();
			scForm = new SplitContainer();
			gbColumns = new GroupBoxEx();
			cbOrganization = new CheckBox();
			cbJob = new CheckBox();
			cbDepartment = new CheckBox();
			cbFirstName = new CheckBox();
			cbLastName = new CheckBox();
			cbFax = new CheckBox();
			cbOfficePhone = new CheckBox();
			cbMobilePhone = new CheckBox();
			cbBusinessAddress = new CheckBox();
			cbHomePhone = new CheckBox();
			cbEMail = new CheckBox();
			cbDisplayName = new CheckBox();
			_bOK = new ButtonEx();
			bClose = new ButtonEx();
			_titleBar = new TitleBar();
			scForm.Panel1.SuspendLayout();
			scForm.Panel2.SuspendLayout();
			scForm.SuspendLayout();
			gbColumns.SuspendLayout();
			SuspendLayout();
			//
			// _panel
			//
			_panel.Location = new System.Drawing.Point(0, 0);
			_panel.Name = nameof(_panel);
			_panel.Size = new System.Drawing.Size(200, 100);
			_panel.TabIndex = 0;
			//
			// scForm
			//
			scForm.Dock = DockStyle.Fill;
			scForm.FixedPanel = FixedPanel.Panel2;
			scForm.IsSplitterFixed = true;
			scForm.Location = new System.Drawing.Point(0, 25);
			scForm.Name = nameof(scForm);
			scForm.Orientation = Orientation.Horizontal;
			scForm.Panel1.Controls.Add(gbColumns);
			scForm.Panel2.Controls.Add(_bOK);
			scForm.Panel2.Controls.Add(bClose);
			scForm.Size = new System.Drawing.Size(275, 220);
			scForm.SplitterDistance = 178;
			scForm.TabIndex = 0;
			//
			// gbColumns
			//
			gbColumns.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			gbColumns.BorderColor = System.Drawing.Color.DarkGray;
			gbColumns.Controls.Add(cbOrganization);
			gbColumns.Controls.Add(cbJob);
			gbColumns.Controls.Add(cbDepartment);
			gbColumns.Controls.Add(cbFirstName);
			gbColumns.Controls.Add(cbLastName);
			gbColumns.Controls.Add(cbFax);
			gbColumns.Controls.Add(cbOfficePhone);
			gbColumns.Controls.Add(cbMobilePhone);
			gbColumns.Controls.Add(cbBusinessAddress);
			gbColumns.Controls.Add(cbHomePhone);
			gbColumns.Controls.Add(cbEMail);
			gbColumns.Controls.Add(cbDisplayName);
			gbColumns.Font = new System.Drawing.Font(Font.FontFamily, 9f);
			gbColumns.ForeColor = System.Drawing.Color.White;
			gbColumns.Location = new System.Drawing.Point(10, 10);
			gbColumns.Name = nameof(gbColumns);
			gbColumns.ShowBorder = true;
			gbColumns.ShowBorderCaption = true;
			gbColumns.Size = new System.Drawing.Size(255, 160);
			gbColumns.TabIndex = 0;
			gbColumns.TabStop = false;
			//
			// cbOrganization
			//
			cbOrganization.AutoSize = true;
			cbOrganization.Location = new System.Drawing.Point(132, 65);
			cbOrganization.Name = nameof(cbOrganization);
			cbOrganization.Size = new System.Drawing.Size(95, 19);
			cbOrganization.TabIndex = 24;
			cbOrganization.UseVisualStyleBackColor = true;
			cbOrganization.Paint += CheckBox_Paint;
			//
			// cbJob
			//
			cbJob.AutoSize = true;
			cbJob.Location = new System.Drawing.Point(132, 88);
			cbJob.Name = nameof(cbJob);
			cbJob.Size = new System.Drawing.Size(49, 19);
			cbJob.TabIndex = 23;
			cbJob.UseVisualStyleBackColor = true;
			cbJob.Paint += CheckBox_Paint;
			//
			// cbDepartment
			//
			cbDepartment.AutoSize = true;
			cbDepartment.Location = new System.Drawing.Point(132, 111);
			cbDepartment.Name = nameof(cbDepartment);
			cbDepartment.Size = new System.Drawing.Size(91, 19);
			cbDepartment.TabIndex = 22;
			cbDepartment.UseVisualStyleBackColor = true;
			cbDepartment.Paint += CheckBox_Paint;
			//
			// cbFirstName
			//
			cbFirstName.AutoSize = true;
			cbFirstName.Location = new System.Drawing.Point(6, 42);
			cbFirstName.Name = nameof(cbFirstName);
			cbFirstName.Size = new System.Drawing.Size(85, 19);
			cbFirstName.TabIndex = 10;
			cbFirstName.UseVisualStyleBackColor = true;
			cbFirstName.Paint += CheckBox_Paint;
			//
			// cbLastName
			//
			cbLastName.AutoSize = true;
			cbLastName.Location = new System.Drawing.Point(6, 65);
			cbLastName.Name = nameof(cbLastName);
			cbLastName.Size = new System.Drawing.Size(85, 19);
			cbLastName.TabIndex = 9;
			cbLastName.UseVisualStyleBackColor = true;
			cbLastName.Paint += CheckBox_Paint;
			//
			// cbFax
			//
			cbFax.AutoSize = true;
			cbFax.Location = new System.Drawing.Point(132, 42);
			cbFax.Name = nameof(cbFax);
			cbFax.Size = new System.Drawing.Size(45, 19);
			cbFax.TabIndex = 8;
			cbFax.UseVisualStyleBackColor = true;
			cbFax.Paint += CheckBox_Paint;
			//
			// cbOfficePhone
			//
			cbOfficePhone.AutoSize = true;
			cbOfficePhone.Location = new System.Drawing.Point(6, 111);
			cbOfficePhone.Name = nameof(cbOfficePhone);
			cbOfficePhone.Size = new System.Drawing.Size(95, 19);
			cbOfficePhone.TabIndex = 5;
			cbOfficePhone.UseVisualStyleBackColor = true;
			cbOfficePhone.Paint += CheckBox_Paint;
			//
			// cbMobilePhone
			//
			cbMobilePhone.AutoSize = true;
			cbMobilePhone.Location = new System.Drawing.Point(6, 132);
			cbMobilePhone.Name = nameof(cbMobilePhone);
			cbMobilePhone.Size = new System.Drawing.Size(100, 19);
			cbMobilePhone.TabIndex = 4;
			cbMobilePhone.UseVisualStyleBackColor = true;
			cbMobilePhone.Paint += CheckBox_Paint;
			//
			// cbBusinessAddress
			//
			cbBusinessAddress.AutoSize = true;
			cbBusinessAddress.Location = new System.Drawing.Point(132, 132);
			cbBusinessAddress.Name = nameof(cbBusinessAddress);
			cbBusinessAddress.Size = new System.Drawing.Size(72, 19);
			cbBusinessAddress.TabIndex = 3;
			cbBusinessAddress.UseVisualStyleBackColor = true;
			cbBusinessAddress.Paint += CheckBox_Paint;
			//
			// cbHomePhone
			//
			cbHomePhone.AutoSize = true;
			cbHomePhone.Location = new System.Drawing.Point(132, 19);
			cbHomePhone.Name = nameof(cbHomePhone);
			cbHomePhone.Size = new System.Drawing.Size(98, 19);
			cbHomePhone.TabIndex = 2;
			cbHomePhone.UseVisualStyleBackColor = true;
			cbHomePhone.Paint += CheckBox_Paint;
			//
			// cbEMail
			//
			cbEMail.AutoSize = true;
			cbEMail.BackColor = System.Drawing.Color.Transparent;
			cbEMail.Location = new System.Drawing.Point(6, 88);
			cbEMail.Name = nameof(cbEMail);
			cbEMail.Size = new System.Drawing.Size(60, 19);
			cbEMail.TabIndex = 1;
			cbEMail.UseVisualStyleBackColor = true;
			cbEMail.Paint += CheckBox_Paint;
			//
			// cbDisplayName
			//
			cbDisplayName.AutoSize = true;
			cbDisplayName.ForeColor = System.Drawing.Color.White;
			cbDisplayName.BackColor = System.Drawing.Color.Transparent;
			cbDisplayName.Location = new System.Drawing.Point(6, 19);
			cbDisplayName.Name = nameof(cbDisplayName);
			cbDisplayName.Size = new System.Drawing.Size(102, 19);
			cbDisplayName.TabIndex = 0;
			cbDisplayName.UseVisualStyleBackColor = true;
			cbDisplayName.Enabled = false;
			//
			// _bOK
			//
			_bOK.BackColor = System.Drawing.Color.FromArgb(54, 57, 60);
			_bOK.Font = new System.Drawing.Font(Font.FontFamily, 9f);
			_bOK.ForeColor = System.Drawing.Color.White;
			_bOK.Location = new System.Drawing.Point(110, 0);
			_bOK.Name = nameof(_bOK);
			_bOK.Size = new System.Drawing.Size(75, 25);
			_bOK.TabIndex = 1;
			_bOK.UseVisualStyleBackColor = false;
			_bOK.Click += ButtonOK_Click;
			//
			// bClose
			//
			bClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			bClose.BackColor = System.Drawing.Color.FromArgb(54, 57, 60);
			bClose.DialogResult = DialogResult.Cancel;
			bClose.Font = new System.Drawing.Font(Font.FontFamily, 9f);
			bClose.ForeColor = System.Drawing.Color.White;
			bClose.Location = new System.Drawing.Point(190, 0);
			bClose.Name = nameof(bClose);
			bClose.Size = new System.Drawing.Size(75, 25);
			bClose.TabIndex = 0;
			bClose.UseVisualStyleBackColor = true;
			//
			// _titleBar
			//
			_titleBar.ClosingEnabled = true;
			_titleBar.ClosingVisible = true;
			_titleBar.Dock = DockStyle.Top;
			_titleBar.Location = new System.Drawing.Point(0, 0);
			_titleBar.Margin = new Padding(0);
			_titleBar.MaximizeEnabled = true;
			_titleBar.MaximizeVisible = false;
			_titleBar.MinimizeEnabled = true;
			_titleBar.MinimizeVisible = false;
			_titleBar.Name = nameof(_titleBar);
			_titleBar.Size = new System.Drawing.Size(275, 25);
			_titleBar.TabIndex = 1;
			_titleBar.TitleTextVisible = true;
			//
			// FormImportContactsSettings
			//
			AcceptButton = _bOK;
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(275, 245);
			Controls.Add(scForm);
			Controls.Add(_titleBar);
			MaximizeBox = false;
			Name = nameof(FormImportContactsSettings);
			StartPosition = FormStartPosition.CenterParent;
			FormClosing += GWContactsSettingsForm_FormClosing;
			scForm.Panel1.ResumeLayout(false);
			scForm.Panel2.ResumeLayout(false);
			scForm.ResumeLayout(false);
			gbColumns.ResumeLayout(false);
			gbColumns.PerformLayout();
			ResumeLayout(false);
		}
	}
}
