/*
 * Shows a modal choice among a contact's phone numbers, one radio button per number with a
 * description label beside it, plus SIP, Skype and Cancel buttons. The constructor builds the
 * designer controls, applies localized texts, and then fills a two-column TableLayoutPanel inside
 * the group box. Column widths and the form size are computed from the measured text. Focusing a
 * radio button stores its number in Phone. The SIP and Skype buttons close the dialog with OK, and
 * the Skype one also sets IsSkypeCall, so a caller reads both properties after an OK result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Locale;
using Tools.Base.GUI;
using Tools.Base.GUI.Controls;

namespace GUI.Forms
{
    public class MakeCallForm : BaseForm
    {
        /// <summary>
        /// Column indexes in the table: numbers go in column 0 and their descriptions in column 1.
        /// </summary>
        private const Int32 RPhoneCell             = 0;
        private const Int32 RDescriptionCell       = 1;
        /// <summary>
        /// This padding is added both to each measured text width and once more to the form width.
        /// </summary>
        private const Int32 RAdditionalHorizontalRowSpace = 50;

        /// <summary>
        /// The form grows by 30 pixels per phone, while each table row gets 30 − 5 = 25 pixels.
        /// </summary>
        private const Int32 RVerticalRowHeight = 30;
        private const Int32 RVerticalRowHeightCorrection = 5;
        private const int RMaxPhoneNumberWidth = 200;

        private String _phone;
        private Boolean _isSkypeCall;
        private TableLayoutPanel _panelLine;

        readonly Point _location;

        private IContainer components;
        private ButtonEx _bSkypeCall;
        private ButtonEx _bSIPCall;
        private TitleBar _titleBar;
        private Panel _pControls;
        private Panel panel1;
        private GroupBoxEx _gbPhones;
        private ButtonEx _b_MakeCall_Cancel;

        /// <summary>
        /// Each pair's Key is the number shown on its radio button and its Value is formatted into
        /// the description label.
        /// </summary>
        public MakeCallForm(String contactsName, List<KeyValuePair<String, String>> phones)
        {
            _phone = String.Empty;
            _location = new Point(10, 17);

            InitializeComponent();
            SetComponentText();

            _gbPhones.Text = contactsName;
            InitGroupBoxControl(phones);
        }

        public override void LoadTextBounds()
        {
            SetComponentText();
        }

        /// <summary>
        /// Expects at least one phone, because with none lastRadioButton stays null when Select is
        /// called. Example: with two phones, radio widths of 130 and 120 and label widths of 110
        /// and 140, the columns become 130 and 140. The form width is then 130 + 140 + 50 = 320 and
        /// its height grows by 2 × 30 = 60.
        /// </summary>
        private void InitGroupBoxControl(List<KeyValuePair<String, String>> phones)
        {
            RadioButton lastRadioButton = null;
            Int32 maxRadioButtonWidth = 0;
            Int32 maxDescriptionLabelWidth = 0;

            CreatePanelLine(phones.Count + 1);

            for (Int32 i = 0; i < phones.Count; i++)
            {
                var radioButton = CreateRadioButton(phones[i].Key);
                lastRadioButton = radioButton;

                // The number is formatted into the TextConstants.PbxNumber pattern to make the
                // label text.
                var radioButtonText = string.Format(TextConstants.PbxNumber, phones[i].Value);
                var descriptionLabel = CreateDescriptionLabel(radioButtonText);

                // A number whose text measures 190 pixels gives 190 + 50 = 240, which is capped to
                // 200. AutoEllipsis then trims the visible text, while Text itself stays whole for
                // Phone.
                radioButton.Width = EvaluateMaxRadioButtonWidth(GetControlWidth(phones[i].Key));
                maxRadioButtonWidth = Math.Max(maxRadioButtonWidth, radioButton.Width);

                descriptionLabel.Width = GetControlWidth(radioButtonText);
                maxDescriptionLabelWidth = Math.Max(maxDescriptionLabelWidth, descriptionLabel.Width);

                _panelLine.Controls.Add(radioButton, RPhoneCell, i);
                _panelLine.Controls.Add(descriptionLabel, RDescriptionCell, i);
                _panelLine.RowStyles.Add(new RowStyle(SizeType.Absolute, RVerticalRowHeight - RVerticalRowHeightCorrection));
            }

            _gbPhones.Controls.Add(_panelLine);
            // The two maxima become absolute widths for columns 0 and 1, in that order.
            AdjustPanelLineColumnsWidth(maxRadioButtonWidth, maxDescriptionLabelWidth);

            Size = new Size(maxRadioButtonWidth + maxDescriptionLabelWidth + RAdditionalHorizontalRowSpace, Size.Height + phones.Count * RVerticalRowHeight);
            // Focuses the last phone's radio button. A phone is recorded only through the Enter
            // handler OnSelectPhone, so Phone stays empty until a radio button receives focus.
            lastRadioButton.Select();
        }

        private void CreatePanelLine(Int32 rowsCount)
        {
            // RowCount is the count passed in plus one, and AddRows lets the table grow further if
            // more cells are added.
            _panelLine = new TableLayoutPanel { ColumnCount = 2, RowCount = rowsCount + 1, AutoSize = true, Dock = DockStyle.Fill, GrowStyle = TableLayoutPanelGrowStyle.AddRows, Location = _location };
        }

        private RadioButton CreateRadioButton(String radioButtonText)
        {
            var radioButton = new RadioButton { Text = radioButtonText, AutoSize = true, Anchor = AnchorStyles.Left, AutoEllipsis = true, TextAlign = ContentAlignment.MiddleLeft };
            radioButton.Enter += OnSelectPhone;

            return radioButton;
        }

        private Label CreateDescriptionLabel(String labelText)
        {
            var label = new Label { Text = labelText, AutoSize = true, TextAlign = ContentAlignment.MiddleCenter, Anchor = AnchorStyles.None };
            return label;
        }

        private void AdjustPanelLineColumnsWidth(params Int32[] columns)
        {
            _panelLine.ColumnStyles.Clear();

            for (Int32 i = 0; i < columns.Length; ++i)
            {                
                _panelLine.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, columns[i]));
			}
		}

        private Int32 GetControlWidth(String controlText)
        {
            // Measures the text in the form's font and adds 50 pixels of padding; a 60-pixel text
            // yields 110.
            return TextRenderer.MeasureText(controlText, Font).Width + RAdditionalHorizontalRowSpace;
        }

        private Int32 EvaluateMaxRadioButtonWidth(Int32 currentWidth)
        {
            if (currentWidth > RMaxPhoneNumberWidth) currentWidth = RMaxPhoneNumberWidth;

            return currentWidth;
        }

        public string Phone
        {
            get { return _phone; }
        }

        public bool IsSkypeCall
        {
            get { return _isSkypeCall; }
        }

        private void OnSelectPhone(object sender, System.EventArgs e)
        {
            // The Enter event, not CheckedChanged, records the choice, and the stored value is the
            // radio button's Text, the number itself.
            var radioButton = sender as RadioButton;
            if (radioButton != null) _phone = radioButton.Text;
        }

        private void SipCall_Click(object sender, System.EventArgs e)
        {
            // _isSkypeCall keeps its false default, so an OK result from this button means a SIP
            // call.
            DialogResult = DialogResult.OK;
        }

        private void SkypeCall_Click(object sender, System.EventArgs e)
        {
            _isSkypeCall = true;
            // The flag is set before DialogResult, because setting DialogResult closes the modal
            // form.
            DialogResult = DialogResult.OK;
        }

        protected override void Dispose(Boolean disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void SetComponentText()
        {
            // Also run again by LoadTextBounds, so the button and title texts follow the current
            // localization.
            _bSkypeCall.Text        = Localization.GetString("Skype");
            _bSIPCall.Text          = Localization.GetString("SIPCall");
            _b_MakeCall_Cancel.Text = Localization.GetString("Cancel");
            _titleBar.Text          = Localization.GetString("MakeCall");
        }

        /// <summary>
        /// The Cancel button carries DialogResult.Cancel and is the form's CancelButton, so Escape
        /// also cancels. panel1 is added first and therefore docks last, filling the space the top
        /// title bar and the bottom button panel leave free.
        /// </summary>
        private void InitializeComponent()
        {
            _bSkypeCall = new ButtonEx();
            _bSIPCall = new ButtonEx();
            _titleBar = new TitleBar();
            _pControls = new Panel();
            _b_MakeCall_Cancel = new ButtonEx();
            panel1 = new Panel();
            _gbPhones = new GroupBoxEx();
            _pControls.SuspendLayout();
            panel1.SuspendLayout();
            SuspendLayout();

            _bSkypeCall.Location = new Point(95, 10);
            _bSkypeCall.Name = nameof(_bSkypeCall);
            _bSkypeCall.Size = new Size(75, 25);
            _bSkypeCall.TabIndex = 3;
            _bSkypeCall.UseVisualStyleBackColor = true;
            _bSkypeCall.Click += SkypeCall_Click;

            _bSIPCall.Location = new Point(10, 10);
            _bSIPCall.Name = nameof(_bSIPCall);
            _bSIPCall.Size = new Size(75, 25);
            _bSIPCall.TabIndex = 2;
            _bSIPCall.UseVisualStyleBackColor = true;
            _bSIPCall.Click += SipCall_Click;

            _titleBar.ClosingEnabled = true;
            _titleBar.ClosingVisible = true;
            _titleBar.Dock = DockStyle.Top;
            _titleBar.Location = new Point(0, 0);
            _titleBar.Margin = new Padding(0);
            _titleBar.MaximizeEnabled = true;
            _titleBar.MaximizeVisible = false;
            _titleBar.MinimizeEnabled = true;
            _titleBar.MinimizeVisible = false;
            _titleBar.Name = nameof(_titleBar);
            _titleBar.Size = new Size(284, 25);
            _titleBar.TabIndex = 4;
            _titleBar.TitleTextVisible = true;

            _pControls.Controls.Add(_b_MakeCall_Cancel);
            _pControls.Controls.Add(_bSIPCall);
            _pControls.Controls.Add(_bSkypeCall);
            _pControls.Dock = DockStyle.Bottom;
            _pControls.Location = new Point(0, 43);
            _pControls.Name = nameof(_pControls);
            _pControls.Size = new Size(284, 45);
            _pControls.TabIndex = 5;

            _b_MakeCall_Cancel.DialogResult = DialogResult.Cancel;
            _b_MakeCall_Cancel.Location = new Point(199, 10);
            _b_MakeCall_Cancel.Name = nameof(_b_MakeCall_Cancel);
            _b_MakeCall_Cancel.Size = new Size(75, 25);
            _b_MakeCall_Cancel.TabIndex = 4;
            _b_MakeCall_Cancel.UseVisualStyleBackColor = false;

            panel1.Controls.Add(_gbPhones);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(0, 25);
            panel1.Name = nameof(panel1);
            panel1.Padding = new Padding(10, 5, 10, 0);
            panel1.Size = new Size(284, 18);
            panel1.TabIndex = 6;

            _gbPhones.AutoSize = true;
            _gbPhones.BorderColor = Color.DarkGray;
            _gbPhones.Dock = DockStyle.Fill;
            _gbPhones.Font = new Font(FontFamily.GenericSansSerif, 9f);
            _gbPhones.ForeColor = Color.White;
            _gbPhones.Location = new Point(10, 5);
            _gbPhones.Name = nameof(_gbPhones);
            _gbPhones.ShowBorder = true;
            _gbPhones.ShowBorderCaption = true;
            _gbPhones.Size = new Size(264, 13);
            _gbPhones.TabIndex = 1;
            _gbPhones.TabStop = false;

            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            CancelButton = _b_MakeCall_Cancel;
            ClientSize = new Size(284, 88);
            Controls.Add(panel1);
            Controls.Add(_titleBar);
            Controls.Add(_pControls);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = nameof(MakeCallForm);
            StartPosition = FormStartPosition.CenterScreen;
            _pControls.ResumeLayout(false);
            _pControls.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
