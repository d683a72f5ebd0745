/*
 * Lets the user choose which contact attributes a search matches against, as a
 * SearchAttributeFilter flag set. The constructor ticks one of fifteen checkboxes for each flag
 * present in the incoming filter. On OK, GetSearchFilters rebuilds the flags from the boxes and
 * counts them. The click handler refuses more than three, turns an empty choice into
 * SearchFilterDefault, closes the form and hands the result to the caller's FilterChanged
 * callback.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DataStore.SearchFilter;
using GUI.Properties;
using Locale;
using Tools.Base.GUI;
using Tools.Base.GUI.Controls;

namespace GUI.Forms
{
    public partial class FilterForm : BaseForm
    {
        /// <summary>
        /// Caller-supplied callback; it is invoked only from the OK handler, after validation
        /// passes, with the final flags.
        /// </summary>
        private readonly FilterChanged _filterChangedDelegate;
        private IContainer components;
        private CheckBox _cbDepartment;
        private CheckBox _cbDisplayname;
        private CheckBox _cbEmail;
        private TitleBar _titleBar;
        private CheckBox _cbFirstName;
        private CheckBox _cbIM;
        private CheckBox _cbLastName;
        private Label _lBasic;
        private Label _lOccupation;
        private Label _lPostalAddress;
        private CheckBox _cbOffice;
        private CheckBox _cbOther;
        private CheckBox _cbHome;
        private CheckBox _cbPhones;
        private CheckBox _cbPostalCountry;
        private CheckBox _cbProfession;
        private CheckBox _cbTitle;
        private CheckBox _cbBusiness;
        private CheckBox _cbCompany;
        private ButtonEx _bClose;
        private ButtonEx _bOK_SearchFilter;
        private Label _lDisplayName;

        /// <summary>
        /// InitializeComponent has to run before the assignments below, because it creates the
        /// checkboxes they set.
        /// </summary>
        public FilterForm(SearchAttributeFilter filter, FilterChanged filterChanged)
        {
            InitializeComponent();
            _filterChangedDelegate = filterChanged;
            // Each box is ticked exactly when its bit is set. Bits with no matching box are not
            // kept, because GetSearchFilters rebuilds the filter starting from None.
            _cbFirstName.Checked = (filter & SearchAttributeFilter.BasicFirstName) != 0;
            _cbLastName.Checked = (filter & SearchAttributeFilter.BasicLastName) != 0;
            // The display-name box is disabled in the designer, so the user cannot toggle it. Its
            // state comes only from the incoming filter, and it still counts toward the limit
            // checked on OK.
            _cbDisplayname.Checked = (filter & SearchAttributeFilter.BasicDisplayName) != 0;
            _cbPhones.Checked = (filter & SearchAttributeFilter.BasicPhoneNambers) != 0;
            _cbEmail.Checked = (filter & SearchAttributeFilter.BasicEMail) != 0;
            _cbCompany.Checked = (filter & SearchAttributeFilter.OccupationCompany) != 0;
            _cbDepartment.Checked = (filter & SearchAttributeFilter.OccupationDepartment) != 0;
            _cbOffice.Checked = (filter & SearchAttributeFilter.OccupationOffice) != 0;
            _cbTitle.Checked = (filter & SearchAttributeFilter.OccupationTitle) != 0;
            _cbProfession.Checked = (filter & SearchAttributeFilter.OccupationProffesion) != 0;
            _cbHome.Checked = (filter & SearchAttributeFilter.PostalAddressHome) != 0;
            _cbBusiness.Checked = (filter & SearchAttributeFilter.PostalAddressBusiness) != 0;
            _cbOther.Checked = (filter & SearchAttributeFilter.PostalAddressOther) != 0;
            _cbPostalCountry.Checked = (filter & SearchAttributeFilter.PostalCountry) != 0;
            _cbIM.Checked = (filter & SearchAttributeFilter.BasicIm) != 0;
        }

        /// <summary>
        /// Starts from None, ORs in the flag of every ticked box and returns how many boxes were
        /// ticked. For example, with first name and email ticked, filter becomes BasicFirstName |
        /// BasicEMail and the method returns 2.
        /// </summary>
        private int GetSearchFilters(out SearchAttributeFilter filter)
        {
            int checkedCount = 0;
            filter = SearchAttributeFilter.None;
            if (_cbDisplayname.Checked)
            {
                filter |= SearchAttributeFilter.BasicDisplayName;
                checkedCount++;
            }
            if (_cbFirstName.Checked)
            {
                filter |= SearchAttributeFilter.BasicFirstName;
                checkedCount++;
            }
            if (_cbLastName.Checked)
            {
                filter |= SearchAttributeFilter.BasicLastName;
                checkedCount++;
            }
            if (_cbPhones.Checked)
            {
                filter |= SearchAttributeFilter.BasicPhoneNambers;
                checkedCount++;
            }
            if (_cbIM.Checked)
            {
                filter |= SearchAttributeFilter.BasicIm;
                checkedCount++;
            }
            if (_cbEmail.Checked)
            {
                filter |= SearchAttributeFilter.BasicEMail;
                checkedCount++;
            }
            if (_cbCompany.Checked)
            {
                filter |= SearchAttributeFilter.OccupationCompany;
                checkedCount++;
            }
            if (_cbDepartment.Checked)
            {
                filter |= SearchAttributeFilter.OccupationDepartment;
                checkedCount++;
            }
            if (_cbOffice.Checked)
            {
                filter |= SearchAttributeFilter.OccupationOffice;
                checkedCount++;
            }
            if (_cbTitle.Checked)
            {
                filter |= SearchAttributeFilter.OccupationTitle;
                checkedCount++;
            }
            if (_cbProfession.Checked)
            {
                filter |= SearchAttributeFilter.OccupationProffesion;
                checkedCount++;
            }
            if (_cbHome.Checked)
            {
                filter |= SearchAttributeFilter.PostalAddressHome;
                checkedCount++;
            }
            if (_cbBusiness.Checked)
            {
                filter |= SearchAttributeFilter.PostalAddressBusiness;
                checkedCount++;
            }
            if (_cbOther.Checked)
            {
                filter |= SearchAttributeFilter.PostalAddressOther;
                checkedCount++;
            }
            if (_cbPostalCountry.Checked)
            {
                filter |= SearchAttributeFilter.PostalCountry;
                checkedCount++;
            }
            return checkedCount;
        }

        private void ButtonOKSearchFilter_Click(Object sender, EventArgs e)
        {
            SearchAttributeFilter filter;
            int filters = GetSearchFilters(out filter);
            // Four or more ticked boxes, e.g. display name, first name, last name and email, show
            // a warning. The form stays open without calling the callback, and Focus returns the
            // user to the checkboxes.
            if (filters > 3)
            {
                System.Windows.MessageBox.Show(Localization.GetString("MSG_WARNING_TO_MANY_MATCHFILTERS"),
                    Resources.stMenuItem_SearchFilter, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
                Focus();
                return;
            }
            // With nothing ticked, the default filter is substituted, so the callback never
            // receives None.
            if (filter == SearchAttributeFilter.None)
            {
                filter = SearchAttributeFilter.SearchFilterDefault;
            }
            // The callback runs only after Close, and only on this path. Cancel closes through the
            // DialogResult set on _bClose without calling it.
            Close();
            _filterChangedDelegate.Invoke(filter);
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Disposes the designer container only when called from Dispose, not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out three columns of checkboxes: basic at x 12, occupation at x 130 and postal at x
        /// 243. The display-name checkbox has no text, so a separate label beside it names it.
        /// Because AcceptButton is the OK button, pressing Enter runs the same validation as
        /// clicking it.
        /// </summary>
        private void InitializeComponent()
        {
            _titleBar = new TitleBar();
            _lBasic = new Label();
            _lOccupation = new Label();
            _lPostalAddress = new Label();
            _cbDisplayname = new CheckBox();
            _cbEmail = new CheckBox();
            _cbIM = new CheckBox();
            _cbPhones = new CheckBox();
            _cbLastName = new CheckBox();
            _cbFirstName = new CheckBox();
            _cbDepartment = new CheckBox();
            _cbOffice = new CheckBox();
            _cbTitle = new CheckBox();
            _cbProfession = new CheckBox();
            _cbCompany = new CheckBox();
            _cbBusiness = new CheckBox();
            _cbOther = new CheckBox();
            _cbHome = new CheckBox();
            _cbPostalCountry = new CheckBox();
            _bClose = new ButtonEx();
            _bOK_SearchFilter = new ButtonEx();
            _lDisplayName = new Label();
            SuspendLayout();
            _titleBar.ClosingEnabled = true;
            _titleBar.ClosingVisible = false;
            _titleBar.Dock = DockStyle.Top;
            _titleBar.Location = new Point(0, 0);
            _titleBar.Margin = new Padding(0);
            _titleBar.MaximizeEnabled = true;
            _titleBar.MaximizeVisible = false;
            _titleBar.MinimizeEnabled = true;
            _titleBar.MinimizeVisible = false;
            _titleBar.Name = "_titleBar";
            _titleBar.Size = new Size(340, 25);
            _titleBar.TabIndex = 0;
            _titleBar.TitleTextVisible = true;
            _lBasic.AutoSize = true;
            _lBasic.Font = new Font("Microsoft Sans Serif", 9f);
            _lBasic.ForeColor = Color.White;
            _lBasic.Location = new Point(9, 40);
            _lBasic.Name = "_lBasic";
            _lBasic.Size = new Size(38, 15);
            _lBasic.TabIndex = 1;
            _lBasic.Text = Localization.GetString("LABEL_BASIC_PROPERTIES");
            _lOccupation.AutoSize = true;
            _lOccupation.Font = new Font("Microsoft Sans Serif", 9f);
            _lOccupation.ForeColor = Color.White;
            _lOccupation.Location = new Point(127, 40);
            _lOccupation.Name = "_lOccupation";
            _lOccupation.Size = new Size(69, 15);
            _lOccupation.TabIndex = 2;
            _lOccupation.Text = Localization.GetString("LABEL_OCCUPATION");
            _lPostalAddress.AutoSize = true;
            _lPostalAddress.Font = new Font("Microsoft Sans Serif", 9f);
            _lPostalAddress.ForeColor = Color.White;
            _lPostalAddress.Location = new Point(240, 40);
            _lPostalAddress.Name = "_lPostalAddress";
            _lPostalAddress.Size = new Size(91, 15);
            _lPostalAddress.TabIndex = 3;
            _lPostalAddress.Text = Localization.GetString("LABEL_POSTAL_ADDRESS");
            _cbDisplayname.AutoSize = true;
            _cbDisplayname.Checked = true;
            _cbDisplayname.CheckState = CheckState.Checked;
            _cbDisplayname.Enabled = false;
            _cbDisplayname.Font = new Font("Microsoft Sans Serif", 9f);
            _cbDisplayname.ForeColor = Color.White;
            _cbDisplayname.Location = new Point(12, 71);
            _cbDisplayname.Name = "_cbDisplayname";
            _cbDisplayname.Size = new Size(15, 14);
            _cbDisplayname.TabIndex = 4;
            _cbDisplayname.UseVisualStyleBackColor = true;
            _cbEmail.AutoSize = true;
            _cbEmail.Font = new Font("Microsoft Sans Serif", 9f);
            _cbEmail.ForeColor = Color.White;
            _cbEmail.Location = new Point(12, 186);
            _cbEmail.Name = "_cbEmail";
            _cbEmail.Size = new Size(62, 19);
            _cbEmail.TabIndex = 5;
            _cbEmail.Text = Localization.GetString("LabelEmail");
            _cbEmail.UseVisualStyleBackColor = true;
            _cbIM.AutoSize = true;
            _cbIM.Font = new Font("Microsoft Sans Serif", 9f);
            _cbIM.ForeColor = Color.White;
            _cbIM.Location = new Point(12, 163);
            _cbIM.Name = "_cbIM";
            _cbIM.Size = new Size(95, 19);
            _cbIM.TabIndex = 4;
            _cbIM.Text = Localization.GetString("LabelIM");
            _cbIM.UseVisualStyleBackColor = true;
            _cbPhones.AutoSize = true;
            _cbPhones.Font = new Font("Microsoft Sans Serif", 9f);
            _cbPhones.ForeColor = Color.White;
            _cbPhones.Location = new Point(12, 140);
            _cbPhones.Name = "_cbPhones";
            _cbPhones.Size = new Size(69, 19);
            _cbPhones.TabIndex = 3;
            _cbPhones.Text = Localization.GetString("LabelPhones");
            _cbPhones.UseVisualStyleBackColor = true;
            _cbLastName.AutoSize = true;
            _cbLastName.Font = new Font("Microsoft Sans Serif", 9f);
            _cbLastName.ForeColor = Color.White;
            _cbLastName.Location = new Point(12, 117);
            _cbLastName.Name = "_cbLastName";
            _cbLastName.Size = new Size(85, 19);
            _cbLastName.TabIndex = 2;
            _cbLastName.Text = Localization.GetString("LabelLastName");
            _cbLastName.UseVisualStyleBackColor = true;
            _cbFirstName.AutoSize = true;
            _cbFirstName.Font = new Font("Microsoft Sans Serif", 9f);
            _cbFirstName.ForeColor = Color.White;
            _cbFirstName.Location = new Point(12, 94);
            _cbFirstName.Name = "_cbFirstName";
            _cbFirstName.Size = new Size(85, 19);
            _cbFirstName.TabIndex = 1;
            _cbFirstName.Text = Localization.GetString("LabelFirstName");
            _cbFirstName.UseVisualStyleBackColor = true;
            _cbDepartment.AutoSize = true;
            _cbDepartment.Font = new Font("Microsoft Sans Serif", 9f);
            _cbDepartment.ForeColor = Color.White;
            _cbDepartment.Location = new Point(130, 94);
            _cbDepartment.Name = "_cbDepartment";
            _cbDepartment.Size = new Size(91, 19);
            _cbDepartment.TabIndex = 7;
            _cbDepartment.Text = Localization.GetString("LabelDepartment");
            _cbDepartment.UseVisualStyleBackColor = true;
            _cbOffice.AutoSize = true;
            _cbOffice.Font = new Font("Microsoft Sans Serif", 9f);
            _cbOffice.ForeColor = Color.White;
            _cbOffice.Location = new Point(130, 117);
            _cbOffice.Name = "_cbOffice";
            _cbOffice.Size = new Size(57, 19);
            _cbOffice.TabIndex = 8;
            _cbOffice.Text = Localization.GetString("LabelOffice");
            _cbOffice.UseVisualStyleBackColor = true;
            _cbTitle.AutoSize = true;
            _cbTitle.Font = new Font("Microsoft Sans Serif", 9f);
            _cbTitle.ForeColor = Color.White;
            _cbTitle.Location = new Point(130, 140);
            _cbTitle.Name = "_cbTitle";
            _cbTitle.Size = new Size(49, 19);
            _cbTitle.TabIndex = 9;
            _cbTitle.Text = Localization.GetString("LabelTitle");
            _cbTitle.UseVisualStyleBackColor = true;
            _cbProfession.AutoSize = true;
            _cbProfession.Font = new Font("Microsoft Sans Serif", 9f);
            _cbProfession.ForeColor = Color.White;
            _cbProfession.Location = new Point(130, 163);
            _cbProfession.Name = "_cbProfession";
            _cbProfession.Size = new Size(86, 19);
            _cbProfession.TabIndex = 10;
            _cbProfession.Text = Localization.GetString("LabelProfession");
            _cbProfession.UseVisualStyleBackColor = true;
            _cbCompany.AutoSize = true;
            _cbCompany.Font = new Font("Microsoft Sans Serif", 9f);
            _cbCompany.ForeColor = Color.White;
            _cbCompany.Location = new Point(130, 71);
            _cbCompany.Name = "_cbCompany";
            _cbCompany.Size = new Size(79, 19);
            _cbCompany.TabIndex = 6;
            _cbCompany.Text = Localization.GetString("LabelCompany");
            _cbCompany.UseVisualStyleBackColor = true;
            _cbBusiness.AutoSize = true;
            _cbBusiness.Font = new Font("Microsoft Sans Serif", 9f);
            _cbBusiness.ForeColor = Color.White;
            _cbBusiness.Location = new Point(243, 119);
            _cbBusiness.Name = "_cbBusiness";
            _cbBusiness.Size = new Size(79, 19);
            _cbBusiness.TabIndex = 13;
            _cbBusiness.Text = Localization.GetString("LabelBusiness");
            _cbBusiness.UseVisualStyleBackColor = true;
            _cbOther.AutoSize = true;
            _cbOther.Font = new Font("Microsoft Sans Serif", 9f);
            _cbOther.ForeColor = Color.White;
            _cbOther.Location = new Point(243, 142);
            _cbOther.Name = "_cbOther";
            _cbOther.Size = new Size(56, 19);
            _cbOther.TabIndex = 14;
            _cbOther.Text = Localization.GetString("LabelOther");
            _cbOther.UseVisualStyleBackColor = true;
            _cbHome.AutoSize = true;
            _cbHome.Font = new Font("Microsoft Sans Serif", 9f);
            _cbHome.ForeColor = Color.White;
            _cbHome.Location = new Point(243, 96);
            _cbHome.Name = "_cbHome";
            _cbHome.Size = new Size(60, 19);
            _cbHome.TabIndex = 12;
            _cbHome.Text = Localization.GetString("LabelHome");
            _cbHome.UseVisualStyleBackColor = true;
            _cbPostalCountry.AutoSize = true;
            _cbPostalCountry.Font = new Font("Microsoft Sans Serif", 9f);
            _cbPostalCountry.ForeColor = Color.White;
            _cbPostalCountry.Location = new Point(243, 71);
            _cbPostalCountry.Name = "_cbPostalCountry";
            _cbPostalCountry.Size = new Size(68, 19);
            _cbPostalCountry.TabIndex = 11;
            _cbPostalCountry.Text = Localization.GetString("LabelCountry");
            _cbPostalCountry.UseVisualStyleBackColor = true;
            _bClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            _bClose.DialogResult = DialogResult.Cancel;
            _bClose.ForeColor = Color.White;
            _bClose.Location = new Point(255, 212);
            _bClose.Name = "_bClose";
            _bClose.Size = new Size(75, 25);
            _bClose.TabIndex = 16;
            _bClose.Text = Localization.GetString("ButtonCancel");
            _bClose.UseVisualStyleBackColor = false;
            _bOK_SearchFilter.ForeColor = Color.White;
            _bOK_SearchFilter.Location = new Point(175, 212);
            _bOK_SearchFilter.Name = "_bOK_SearchFilter";
            _bOK_SearchFilter.Size = new Size(75, 25);
            _bOK_SearchFilter.TabIndex = 15;
            _bOK_SearchFilter.Text = Localization.GetString("ButtonOK");
            _bOK_SearchFilter.UseVisualStyleBackColor = false;
            _bOK_SearchFilter.Click += ButtonOKSearchFilter_Click;
            _lDisplayName.AutoSize = true;
            _lDisplayName.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 204);
            _lDisplayName.ForeColor = Color.White;
            _lDisplayName.Location = new Point(28, 71);
            _lDisplayName.Name = "_lDisplayName";
            _lDisplayName.Size = new Size(91, 15);
            _lDisplayName.TabIndex = 23;
            _lDisplayName.Text = Localization.GetString("LabelDisplayName");
            AcceptButton = _bOK_SearchFilter;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CanResize = false;
            ClientSize = new Size(340, 247);
            Controls.Add(_lDisplayName);
            Controls.Add(_bOK_SearchFilter);
            Controls.Add(_bClose);
            Controls.Add(_cbPostalCountry);
            Controls.Add(_cbBusiness);
            Controls.Add(_cbOther);
            Controls.Add(_cbHome);
            Controls.Add(_cbDepartment);
            Controls.Add(_cbOffice);
            Controls.Add(_cbTitle);
            Controls.Add(_cbProfession);
            Controls.Add(_cbCompany);
            Controls.Add(_cbFirstName);
            Controls.Add(_cbLastName);
            Controls.Add(_cbPhones);
            Controls.Add(_cbIM);
            Controls.Add(_cbEmail);
            Controls.Add(_cbDisplayname);
            Controls.Add(_lPostalAddress);
            Controls.Add(_lOccupation);
            Controls.Add(_lBasic);
            Controls.Add(_titleBar);
            Name = "FilterForm";
            StartPosition = FormStartPosition.CenterScreen;
            ResumeLayout(false);
            PerformLayout();
        }

        public EventHandler SearchFilterFormClosing { get; set; }
    }
}
