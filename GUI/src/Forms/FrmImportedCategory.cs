/*
 * Dialog for choosing a category from a list. The caller fills the combo box through
 * AllCategories, shows the form, and then reads CategoryName. The OK button carries
 * DialogResult.OK and is also the form's accept button, so pressing Enter confirms as well.
 * Localized captions are applied at construction and again whenever LoadTextBounds runs.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace GUI.Forms
{
    public class FrmImportedCategory : Tools.Base.GUI.BaseForm
    {
        private System.ComponentModel.IContainer components;
        private Tools.Base.GUI.Controls.TitleBar titleBar1;
        private ComboBox cbxCategories;
        private Tools.Base.GUI.Controls.ButtonEx btnOk;
        private Tools.Base.GUI.Controls.ButtonEx btnCancel;
        private Label label1;

        public List<string> AllCategories
        {
            set => cbxCategories.DataSource = value;
        }

        /// <summary>
        /// Returns the combo box's current text, so it can be typed text rather than an item from
        /// the list.
        /// </summary>
        public string CategoryName => cbxCategories.Text;

        public FrmImportedCategory()
        {
            InitializeComponent();
            // This must follow InitializeComponent, because the controls it writes to are created
            // there.
            SetComponentText();
        }

        public override void LoadTextBounds()
        {
            SetComponentText();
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
            btnOk.Text = Locale.Localization.GetString("Ok");
            btnCancel.Text = Locale.Localization.GetString("Cancel");
            label1.Text = Locale.Localization.GetString("theCategoryIs");
            Text = "Category";

            titleBar1.Text = Locale.Localization.GetString("imported");
        }

        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmImportedCategory));
            titleBar1 = new Tools.Base.GUI.Controls.TitleBar();
            cbxCategories = new ComboBox();
            btnOk = new Tools.Base.GUI.Controls.ButtonEx();
            btnCancel = new Tools.Base.GUI.Controls.ButtonEx();
            label1 = new Label();
            SuspendLayout();
            titleBar1.ClosingEnabled = true;
            titleBar1.ClosingVisible = true;
            titleBar1.Dock = DockStyle.Top;
            titleBar1.Location = new System.Drawing.Point(0, 0);
            titleBar1.Margin = new Padding(0);
            titleBar1.MaximizeEnabled = true;
            titleBar1.MaximizeVisible = true;
            titleBar1.MinimizeEnabled = true;
            titleBar1.MinimizeVisible = true;
            titleBar1.Name = "titleBar1";
            titleBar1.Size = new System.Drawing.Size(232, 25);
            titleBar1.TabIndex = 0;
            titleBar1.TitleTextVisible = true;
            cbxCategories.FormattingEnabled = true;
            cbxCategories.Location = new System.Drawing.Point(12, 70);
            cbxCategories.Name = "cbxCategories";
            cbxCategories.Size = new System.Drawing.Size(203, 21);
            cbxCategories.TabIndex = 1;
            btnOk.DialogResult = DialogResult.OK;
            btnOk.Location = new System.Drawing.Point(54, 109);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(75, 25);
            btnOk.TabIndex = 2;
            btnOk.UseVisualStyleBackColor = false;
            btnCancel.Location = new System.Drawing.Point(140, 109);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 25);
            btnCancel.TabIndex = 3;
            btnCancel.UseVisualStyleBackColor = false;
            label1.AutoSize = true;
            label1.ForeColor = System.Drawing.Color.White;
            label1.Location = new System.Drawing.Point(12, 43);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(203, 13);
            label1.TabIndex = 4;
            AcceptButton = btnOk;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(57)))), ((int)(((byte)(60)))));
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(232, 148);
            Controls.Add(label1);
            Controls.Add(btnCancel);
            Controls.Add(btnOk);
            Controls.Add(cbxCategories);
            Controls.Add(titleBar1);
            Name = "FrmImportedCategory";
            StartPosition = FormStartPosition.CenterScreen;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
