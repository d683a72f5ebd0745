namespace GUI.Forms
{
    partial class FrmImportFromGWCommunity
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmImportFromGWCommunity));
            this.dgvCommunity = new System.Windows.Forms.DataGridView();
            this.colSelection = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colDisplayName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCountry = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCompany = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gbxPanel = new System.Windows.Forms.Panel();
            this.uiClose = new Tools.Base.GUI.Controls.ButtonEx();
            this.lblGroup = new System.Windows.Forms.Label();
            this.btnAddContacts = new Tools.Base.GUI.Controls.ButtonEx();
            this.cbxCategories = new System.Windows.Forms.ComboBox();
            this.titleBar1 = new Tools.Base.GUI.Controls.TitleBar();
            this.bgwConnectionToWeb = new System.ComponentModel.BackgroundWorker();
            this.timSearch = new System.Windows.Forms.Timer(this.components);
            this.uiSearchPanel = new System.Windows.Forms.Panel();
            this.tbxSearch = new Tools.Base.GUI.Controls.SearchTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCommunity)).BeginInit();
            this.gbxPanel.SuspendLayout();
            this.uiSearchPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvCommunity
            // 
            this.dgvCommunity.AllowUserToAddRows = false;
            this.dgvCommunity.AllowUserToDeleteRows = false;
            this.dgvCommunity.AllowUserToResizeRows = false;
            this.dgvCommunity.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCommunity.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvCommunity.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCommunity.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSelection,
            this.colDisplayName,
            this.colCountry,
            this.colCompany});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvCommunity.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvCommunity.Location = new System.Drawing.Point(10, 67);
            this.dgvCommunity.Name = "dgvCommunity";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCommunity.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvCommunity.RowHeadersVisible = false;
            this.dgvCommunity.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCommunity.Size = new System.Drawing.Size(511, 452);
            this.dgvCommunity.TabIndex = 0;
            this.dgvCommunity.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.CommunityCellValueChanged);
            this.dgvCommunity.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.CommunityColumnHeaderMouseClick);
            this.dgvCommunity.CurrentCellDirtyStateChanged += new System.EventHandler(this.CommunityCurrentCellDirtyStateChanged);
            this.dgvCommunity.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.CommunityRowPrePaint);
            // 
            // colSelection
            // 
            this.colSelection.FillWeight = 30F;
            this.colSelection.HeaderText = "";
            this.colSelection.MinimumWidth = 20;
            this.colSelection.Name = "colSelection";
            this.colSelection.Width = 30;
            // 
            // colDisplayName
            // 
            this.colDisplayName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colDisplayName.DataPropertyName = "Name";
            this.colDisplayName.Name = "colDisplayName";
            this.colDisplayName.ReadOnly = true;
            this.colDisplayName.Width = 108;
            // 
            // colCountry
            // 
            this.colCountry.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colCountry.DataPropertyName = "Country";
            this.colCountry.Name = "colCountry";
            this.colCountry.ReadOnly = true;
            // 
            // colCompany
            // 
            this.colCompany.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colCompany.DataPropertyName = "Company";
            this.colCompany.Name = "colCompany";
            this.colCompany.ReadOnly = true;
            // 
            // gbxPanel
            // 
            this.gbxPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxPanel.BackColor = System.Drawing.Color.Transparent;
            this.gbxPanel.Controls.Add(this.uiClose);
            this.gbxPanel.Controls.Add(this.lblGroup);
            this.gbxPanel.Controls.Add(this.btnAddContacts);
            this.gbxPanel.Controls.Add(this.cbxCategories);
            this.gbxPanel.Location = new System.Drawing.Point(0, 518);
            this.gbxPanel.Name = "gbxPanel";
            this.gbxPanel.Size = new System.Drawing.Size(529, 43);
            this.gbxPanel.TabIndex = 1;
            // 
            // uiClose
            // 
            this.uiClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uiClose.Location = new System.Drawing.Point(446, 11);
            this.uiClose.Name = "uiClose";
            this.uiClose.Size = new System.Drawing.Size(75, 25);
            this.uiClose.TabIndex = 5;
            this.uiClose.UseVisualStyleBackColor = true;
            this.uiClose.Click += new System.EventHandler(this.CloseClick);
            // 
            // lblGroup
            // 
            this.lblGroup.AutoSize = true;
            this.lblGroup.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblGroup.ForeColor = System.Drawing.Color.White;
            this.lblGroup.Location = new System.Drawing.Point(8, 14);
            this.lblGroup.Name = "lblGroup";
            this.lblGroup.Size = new System.Drawing.Size(56, 15);
            this.lblGroup.TabIndex = 4;
            // 
            // btnAddContacts
            // 
            this.btnAddContacts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddContacts.Name = "btnAddContacts";
            this.btnAddContacts.TabIndex = 1;
            this.btnAddContacts.UseVisualStyleBackColor = true;
            this.btnAddContacts.Click += new System.EventHandler(this.AddContactsClick);
            // 
            // cbxCategories
            // 
            this.cbxCategories.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxCategories.BackColor = System.Drawing.Color.White;
            this.cbxCategories.ForeColor = System.Drawing.Color.Black;
            this.cbxCategories.FormattingEnabled = true;
            this.cbxCategories.Location = new System.Drawing.Point(70, 13);
            this.cbxCategories.Name = "cbxCategories";
            this.cbxCategories.TabIndex = 0;
            // 
            // titleBar1
            // 
            this.titleBar1.ClosingEnabled = true;
            this.titleBar1.ClosingVisible = true;
            this.titleBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.titleBar1.Location = new System.Drawing.Point(0, 0);
            this.titleBar1.Margin = new System.Windows.Forms.Padding(0);
            this.titleBar1.MaximizeEnabled = true;
            this.titleBar1.MaximizeVisible = true;
            this.titleBar1.MinimizeEnabled = true;
            this.titleBar1.MinimizeVisible = true;
            this.titleBar1.Name = "titleBar1";
            this.titleBar1.Size = new System.Drawing.Size(531, 25);
            this.titleBar1.TabIndex = 2;
            this.titleBar1.TitleTextVisible = true;
            // 
            // timSearch
            // 
            this.timSearch.Interval = 500;
            this.timSearch.Tick += new System.EventHandler(this.SearchTick);
            // 
            // uiSearchPanel
            // 
            this.uiSearchPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiSearchPanel.Controls.Add(this.tbxSearch);
            this.uiSearchPanel.Location = new System.Drawing.Point(0, 26);
            this.uiSearchPanel.Name = "uiSearchPanel";
            this.uiSearchPanel.Size = new System.Drawing.Size(528, 41);
            this.uiSearchPanel.TabIndex = 9;
            // 
            // tbxSearch
            // 
            this.tbxSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxSearch.BackColor = System.Drawing.Color.White;
            this.tbxSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxSearch.Font = new System.Drawing.Font("Arial", 9F);
            this.tbxSearch.Location = new System.Drawing.Point(10, 10);
            this.tbxSearch.Name = "tbxSearch";
            this.tbxSearch.ShowIconOnEditing = false;
            this.tbxSearch.ShowSearchIcon = false;
            this.tbxSearch.Size = new System.Drawing.Size(511, 21);
            this.tbxSearch.TabIndex = 0;
            this.tbxSearch.WaterMarkColor = System.Drawing.Color.Gray;
            this.tbxSearch.WaterMarkText = null;
            this.tbxSearch.TextChanged += new System.EventHandler(this.SearchTextChanged);
            // 
            // FrmImportFromGWCommunity
            // 
            this.AcceptButton = this.btnAddContacts;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(57)))), ((int)(((byte)(60)))));
            this.ClientSize = new System.Drawing.Size(531, 564);
            this.Controls.Add(this.uiSearchPanel);
            this.Controls.Add(this.dgvCommunity);
            this.Controls.Add(this.titleBar1);
            this.Controls.Add(this.gbxPanel);
            this.ForeColor = System.Drawing.Color.Black;
            this.MinimumSize = new System.Drawing.Size(531, 539);
            this.Name = "FrmImportFromGWCommunity";
            this.ShowIcon = true;
            this.ShowInTaskbar = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ImportFromGWCommunityFormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCommunity)).EndInit();
            this.gbxPanel.ResumeLayout(false);
            this.gbxPanel.PerformLayout();
            this.uiSearchPanel.ResumeLayout(false);
            this.uiSearchPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvCommunity;
        private System.Windows.Forms.Panel gbxPanel;
        private Tools.Base.GUI.Controls.ButtonEx btnAddContacts;
        private System.Windows.Forms.ComboBox cbxCategories;
        private Tools.Base.GUI.Controls.TitleBar titleBar1;
        private System.Windows.Forms.Label lblGroup;
        private System.ComponentModel.BackgroundWorker bgwConnectionToWeb;
        private System.Windows.Forms.Timer timSearch;
        private System.Windows.Forms.Panel uiSearchPanel;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colSelection;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDisplayName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCountry;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCompany;
        private Tools.Base.GUI.Controls.SearchTextBox tbxSearch;
        private Tools.Base.GUI.Controls.ButtonEx uiClose;
    }
}
