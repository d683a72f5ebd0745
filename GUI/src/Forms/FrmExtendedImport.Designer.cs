using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows;
using System.Windows.Forms;
using NLog;
using Tools.Base.GUI;
using Tools.Base.GUI.Controls;
using DataGridViewAutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode;
using DataGridViewCellEventArgs = System.Windows.Forms.DataGridViewCellEventArgs;
using DataGridViewCellMouseEventArgs = System.Windows.Forms.DataGridViewCellMouseEventArgs;
using DataGridViewCellStyle = System.Windows.Forms.DataGridViewCellStyle;
using DataGridViewCellToolTipTextNeededEventArgs = System.Windows.Forms.DataGridViewCellToolTipTextNeededEventArgs;
using DataGridViewColumn = System.Windows.Forms.DataGridViewColumn;
using DataGridViewColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode;
using DataGridViewContentAlignment = System.Windows.Forms.DataGridViewContentAlignment;
using DataGridViewSelectionMode = System.Windows.Forms.DataGridViewSelectionMode;
using DataGridViewTriState = System.Windows.Forms.DataGridViewTriState;
using Locale;
using Localization = Locale.Localization;
using Point = System.Drawing.Point;
using TAlignment = System.Windows.VerticalAlignment;
using THAlignment = System.Windows.HorizontalAlignment;

namespace GUI.Forms
{
    public partial class FrmExtendedImport
    {
        #region Component Designer generated code

        /// <summary>
        ///   Releases the resources used by the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        ///   Localization of all components in form.
        /// </summary>
        private void SetComponentText()
        {
            tsmRemoveColumn.Text = Localization.GetString("GUI.UIStrings.TEXT_TSMREMOVECOLUMN");
            replaceColumnToolStripMenuItem.Text = Localization.GetString("GUI.UIStrings.TEXT_REPLACECOLUMNTOOLSTRIPMENUITEM");
            btnImport.Text = Localization.GetString("GUI.UIStrings.TEXTBTN_SYNC_NOW");
            btnCancelImport.Text = Localization.GetString("GUI.UIStrings.TEXTBTN_CANCELIMPORT");
            pnlSeparators.Text = Localization.GetString("GUI.UIStrings.TEXT_PNLSEPARATORS");
            rbt1.Text = Localization.GetString("GUI.UIStrings.TEXT_TABULATION");
            rbt2.Text = Localization.GetString("GUI.UIStrings.TEXT_SEMICOLON");
            rbt3.Text = Localization.GetString("GUI.UIStrings.TEXT_COMMA");
            rbt4.Text = Localization.GetString("GUI.UIStrings.TEXT_VERTICALBAR");
            rbt5.Text = Localization.GetString("GUI.UIStrings.TEXT_SPACE");
            Text = Localization.GetString("GUI.UIStrings.TEXT_INSERTDATATABLE");
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        ///   Required method for Designer support - do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmExtendedImport));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            titleBar1 = new TitleBar();
            dgvImportData = new DataGridView();
            cmsImportMenu = new ContextMenuStrip(components);
            tsmRemoveColumn = new ToolStripMenuItem();
            replaceColumnToolStripMenuItem = new ToolStripMenuItem();
            pnlButtons = new Panel();
            btnImport = new ButtonEx();
            btnCancelImport = new ButtonEx();
            pnlSeparators = new GroupBox();
            tbxOtherChar = new TextBox();
            rbt1 = new RadioButton();
            rbt2 = new RadioButton();
            rbt3 = new RadioButton();
            rbt4 = new RadioButton();
            rbt5 = new RadioButton();
            ((ISupportInitialize)(dgvImportData)).BeginInit();
            cmsImportMenu.SuspendLayout();
            pnlButtons.SuspendLayout();
            pnlSeparators.SuspendLayout();
            SuspendLayout();
            // 
            // titleBar1
            // 
            titleBar1.ClosingEnabled = true;
            titleBar1.ClosingVisible = true;
            titleBar1.Dock = DockStyle.Top;
            titleBar1.Location = new Point(0, 0);
            titleBar1.Margin = new Padding(0);
            titleBar1.MaximizeEnabled = true;
            titleBar1.MaximizeVisible = true;
            titleBar1.MinimizeEnabled = true;
            titleBar1.MinimizeVisible = true;
            titleBar1.Name = "titleBar1";
            titleBar1.Size = new System.Drawing.Size(895, 25);
            titleBar1.TabIndex = 0;
            titleBar1.TitleTextVisible = true;
            // 
            // dgvImportData
            // 
            dgvImportData.AllowUserToAddRows = false;
            dgvImportData.AllowUserToResizeRows = false;
            dgvImportData.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgvImportData.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            dgvImportData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            dgvImportData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvImportData.ContextMenuStrip = cmsImportMenu;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            dgvImportData.DefaultCellStyle = dataGridViewCellStyle2;
            dgvImportData.EnableHeadersVisualStyles = false;
            dgvImportData.Location = new Point(3, 24);
            dgvImportData.Name = "dgvImportData";
            dgvImportData.RowHeadersVisible = false;
            dgvImportData.RowTemplate.Height = 20;
            dgvImportData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvImportData.Size = new System.Drawing.Size(889, 257);
            dgvImportData.TabIndex = 1;
            dgvImportData.CellMouseDown += dgvImportData_CellMouseClick;
            dgvImportData.CellMouseLeave += dgvImportData_CellMouseLeave;
            dgvImportData.CellToolTipTextNeeded += dgvImportData_CellToolTipTextNeeded;
            // 
            // cmsImportMenu
            // 
            cmsImportMenu.Items.AddRange(new ToolStripItem[] {
            tsmRemoveColumn,
            replaceColumnToolStripMenuItem});
            cmsImportMenu.Name = "cmsImportMenu";
            cmsImportMenu.Size = new System.Drawing.Size(172, 48);
            cmsImportMenu.Opening += cmsImportMenu_Opening;
            // 
            // tsmRemoveColumn
            // 
            tsmRemoveColumn.Name = "tsmRemoveColumn";
            tsmRemoveColumn.Size = new System.Drawing.Size(171, 22);
            tsmRemoveColumn.Click += tsmRemoveColumn_Click;
            // 
            // replaceColumnToolStripMenuItem
            // 
            replaceColumnToolStripMenuItem.Name = "replaceColumnToolStripMenuItem";
            replaceColumnToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            replaceColumnToolStripMenuItem.Click += replaceColumnToolStripMenuItem_Click;
            // 
            // pnlButtons
            // 
            pnlButtons.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            pnlButtons.Controls.Add(btnImport);
            pnlButtons.Controls.Add(btnCancelImport);
            pnlButtons.Location = new Point(630, 286);
            pnlButtons.Name = "pnlButtons";
            pnlButtons.Size = new System.Drawing.Size(259, 63);
            pnlButtons.TabIndex = 2;
            // 
            // btnImport
            // 
            btnImport.Location = new Point(24, 25);
            btnImport.Name = "btnImport";
            btnImport.Size = new System.Drawing.Size(111, 25);
            btnImport.TabIndex = 1;
            btnImport.UseVisualStyleBackColor = true;
            btnImport.Click += btnImport_Click;
            // 
            // btnCancelImport
            // 
            btnCancelImport.Location = new Point(141, 25);
            btnCancelImport.Name = "btnCancelImport";
            btnCancelImport.Size = new System.Drawing.Size(108, 25);
            btnCancelImport.TabIndex = 0;
            btnCancelImport.UseVisualStyleBackColor = true;
            btnCancelImport.Click += btnCancelImport_Click;
            // 
            // pnlSeparators
            // 
            pnlSeparators.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            pnlSeparators.Controls.Add(tbxOtherChar);
            pnlSeparators.Controls.Add(rbt1);
            pnlSeparators.Controls.Add(rbt2);
            pnlSeparators.Controls.Add(rbt3);
            pnlSeparators.Controls.Add(rbt4);
            pnlSeparators.Controls.Add(rbt5);
            pnlSeparators.ForeColor = System.Drawing.Color.White;
            pnlSeparators.Location = new Point(5, 283);
            pnlSeparators.Name = "pnlSeparators";
            pnlSeparators.Size = new System.Drawing.Size(320, 73);
            pnlSeparators.TabIndex = 3;
            pnlSeparators.TabStop = false;
            // 
            // tbxOtherChar
            // 
            tbxOtherChar.Location = new Point(243, 28);
            tbxOtherChar.MaxLength = 1;
            tbxOtherChar.Name = "tbxOtherChar";
            tbxOtherChar.Size = new System.Drawing.Size(35, 20);
            tbxOtherChar.TabIndex = 5;
            tbxOtherChar.TextChanged += tbxOtherChar_TextChanged;
            // 
            // rbt1
            // 
            rbt1.AutoSize = true;
            rbt1.ForeColor = System.Drawing.Color.White;
            rbt1.Location = new Point(188, 30);
            rbt1.Name = "rbt1";
            rbt1.Size = new System.Drawing.Size(54, 17);
            rbt1.TabIndex = 4;
            rbt1.Tag = "";
            rbt1.UseVisualStyleBackColor = true;
            rbt1.CheckedChanged += rbt_CheckedChanged;
            // 
            // rbt2
            // 
            rbt2.AutoSize = true;
            rbt2.ForeColor = System.Drawing.Color.White;
            rbt2.Location = new Point(114, 42);
            rbt2.Name = "rbt2";
            rbt2.Size = new System.Drawing.Size(56, 17);
            rbt2.TabIndex = 3;
            rbt2.Tag = ";";
            rbt2.UseVisualStyleBackColor = true;
            rbt2.CheckedChanged += rbt_CheckedChanged;
            // 
            // rbt3
            // 
            rbt3.AutoSize = true;
            rbt3.Checked = true;
            rbt3.ForeColor = System.Drawing.Color.White;
            rbt3.Location = new Point(114, 17);
            rbt3.Name = "rbt3";
            rbt3.Size = new System.Drawing.Size(44, 17);
            rbt3.TabIndex = 2;
            rbt3.TabStop = true;
            rbt3.Tag = ",";
            rbt3.UseVisualStyleBackColor = true;
            rbt3.CheckedChanged += rbt_CheckedChanged;
            // 
            // rbt4
            // 
            rbt4.AutoSize = true;
            rbt4.ForeColor = System.Drawing.Color.White;
            rbt4.Location = new Point(28, 42);
            rbt4.Name = "rbt4";
            rbt4.Size = new System.Drawing.Size(74, 17);
            rbt4.TabIndex = 1;
            rbt4.Tag = "|";
            rbt4.UseVisualStyleBackColor = true;
            rbt4.CheckedChanged += rbt_CheckedChanged;
            // 
            // rbt5
            // 
            rbt5.AutoSize = true;
            rbt5.ForeColor = System.Drawing.Color.White;
            rbt5.Location = new Point(28, 17);
            rbt5.Name = "rbt5";
            rbt5.Size = new System.Drawing.Size(60, 17);
            rbt5.TabIndex = 0;
            rbt5.Tag = " ";
            rbt5.UseVisualStyleBackColor = true;
            rbt5.CheckedChanged += rbt_CheckedChanged;
            // 
            // FrmExtendedImport
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(53, 57, 60);
            ClientSize = new System.Drawing.Size(895, 361);
            Controls.Add(pnlSeparators);
            Controls.Add(pnlButtons);
            Controls.Add(dgvImportData);
            Controls.Add(titleBar1);
            Name = "FrmExtendedImport";
            StartPosition = FormStartPosition.CenterScreen;
            FormClosed += frmExtendedImport_FormClosed;
            ((ISupportInitialize)(dgvImportData)).EndInit();
            cmsImportMenu.ResumeLayout(false);
            pnlButtons.ResumeLayout(false);
            pnlSeparators.ResumeLayout(false);
            pnlSeparators.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        private IContainer components;
        private TitleBar titleBar1;
        private DataGridView dgvImportData;
        private Panel pnlButtons;
        private GroupBox pnlSeparators;
        private ButtonEx btnImport;
        private ButtonEx btnCancelImport;
        private RadioButton rbt1;
        private RadioButton rbt2;
        private RadioButton rbt3;
        private RadioButton rbt4;
        private RadioButton rbt5;
        private TextBox tbxOtherChar;
        private ContextMenuStrip cmsImportMenu;
        private ToolStripMenuItem tsmRemoveColumn;
        private ToolStripMenuItem replaceColumnToolStripMenuItem;
    }
}
