namespace GUI.Forms.MergeContatcts
{
    partial class MergeContactSelectionForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MergeContactSelectionForm));
            this.uiQuestionPanel = new System.Windows.Forms.Panel();
            this.uiQuestionText = new System.Windows.Forms.Label();
            this.uiTitleBar = new Tools.Base.GUI.Controls.TitleBar();
            this.uiContactHeaderPanel = new System.Windows.Forms.Panel();
            this.uiDestinationContactName = new System.Windows.Forms.Label();
            this.uiSourceContactName = new System.Windows.Forms.Label();
            this.uiPropertiesPanel = new System.Windows.Forms.Panel();
            this.uiButtonPanel = new System.Windows.Forms.Panel();
            this.uiCancelButton = new Tools.Base.GUI.Controls.ButtonEx();
            this.uiButtonNo = new Tools.Base.GUI.Controls.ButtonEx();
            this.uiButtonYes = new Tools.Base.GUI.Controls.ButtonEx();
            this.uiAvatarPanel = new System.Windows.Forms.Panel();
            this.uiAvatarText = new System.Windows.Forms.Label();
            this.uiDestAvatarCheck = new System.Windows.Forms.RadioButton();
            this.uiSourceAvatarCheck = new System.Windows.Forms.RadioButton();
            this.uiDestAvatar = new GUI.Controls.AvatarControl();
            this.uiSourceAvatar = new GUI.Controls.AvatarControl();
            this.uiQuestionPanel.SuspendLayout();
            this.uiContactHeaderPanel.SuspendLayout();
            this.uiButtonPanel.SuspendLayout();
            this.uiAvatarPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiQuestionPanel
            // 
            this.uiQuestionPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiQuestionPanel.Controls.Add(this.uiQuestionText);
            this.uiQuestionPanel.Location = new System.Drawing.Point(0, 26);
            this.uiQuestionPanel.Name = "uiQuestionPanel";
            this.uiQuestionPanel.Size = new System.Drawing.Size(543, 35);
            this.uiQuestionPanel.TabIndex = 0;
            // 
            // uiQuestionText
            // 
            this.uiQuestionText.AutoSize = true;
            this.uiQuestionText.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(204)));
            this.uiQuestionText.ForeColor = System.Drawing.Color.White;
            this.uiQuestionText.Location = new System.Drawing.Point(188, 10);
            this.uiQuestionText.Name = "uiQuestionText";
            this.uiQuestionText.Size = new System.Drawing.Size(41, 15);
            this.uiQuestionText.TabIndex = 0;
            this.uiQuestionText.Text = "label1";
            // 
            // uiTitleBar
            // 
            this.uiTitleBar.ClosingEnabled = true;
            this.uiTitleBar.ClosingVisible = true;
            this.uiTitleBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiTitleBar.Location = new System.Drawing.Point(0, 0);
            this.uiTitleBar.Margin = new System.Windows.Forms.Padding(0);
            this.uiTitleBar.MaximizeEnabled = true;
            this.uiTitleBar.MaximizeVisible = false;
            this.uiTitleBar.MinimizeEnabled = true;
            this.uiTitleBar.MinimizeVisible = false;
            this.uiTitleBar.Name = "uiTitleBar";
            this.uiTitleBar.Size = new System.Drawing.Size(543, 25);
            this.uiTitleBar.TabIndex = 1;
            this.uiTitleBar.TitleTextVisible = true;
            // 
            // uiContactHeaderPanel
            // 
            this.uiContactHeaderPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiContactHeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(74)))), ((int)(((byte)(76)))));
            this.uiContactHeaderPanel.Controls.Add(this.uiDestinationContactName);
            this.uiContactHeaderPanel.Controls.Add(this.uiSourceContactName);
            this.uiContactHeaderPanel.Location = new System.Drawing.Point(0, 61);
            this.uiContactHeaderPanel.Name = "uiContactHeaderPanel";
            this.uiContactHeaderPanel.Size = new System.Drawing.Size(543, 36);
            this.uiContactHeaderPanel.TabIndex = 2;
            this.uiContactHeaderPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.uiHeaderPanelsPaint);
            // 
            // uiDestinationContactName
            // 
            this.uiDestinationContactName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiDestinationContactName.AutoEllipsis = true;
            this.uiDestinationContactName.Font = new System.Drawing.Font("Verdana", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(204)));
            this.uiDestinationContactName.ForeColor = System.Drawing.Color.White;
            this.uiDestinationContactName.Location = new System.Drawing.Point(355, 9);
            this.uiDestinationContactName.Name = "uiDestinationContactName";
            this.uiDestinationContactName.Size = new System.Drawing.Size(176, 16);
            this.uiDestinationContactName.TabIndex = 1;
            this.uiDestinationContactName.Text = "Name";
            // 
            // uiSourceContactName
            // 
            this.uiSourceContactName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiSourceContactName.AutoEllipsis = true;
            this.uiSourceContactName.Font = new System.Drawing.Font("Verdana", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(204)));
            this.uiSourceContactName.ForeColor = System.Drawing.Color.White;
            this.uiSourceContactName.Location = new System.Drawing.Point(160, 9);
            this.uiSourceContactName.Name = "uiSourceContactName";
            this.uiSourceContactName.Size = new System.Drawing.Size(189, 16);
            this.uiSourceContactName.TabIndex = 0;
            this.uiSourceContactName.Text = "DestName";
            // 
            // uiPropertiesPanel
            // 
            this.uiPropertiesPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiPropertiesPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(74)))), ((int)(((byte)(76)))));
            this.uiPropertiesPanel.Location = new System.Drawing.Point(0, 173);
            this.uiPropertiesPanel.MinimumSize = new System.Drawing.Size(543, 0);
            this.uiPropertiesPanel.Name = "uiPropertiesPanel";
            this.uiPropertiesPanel.Size = new System.Drawing.Size(543, 103);
            this.uiPropertiesPanel.TabIndex = 3;
            this.uiPropertiesPanel.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.uiPropertiesPanelControlAdded);
            this.uiPropertiesPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.uiPanelsPaint);
            // 
            // uiButtonPanel
            // 
            this.uiButtonPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiButtonPanel.Controls.Add(this.uiCancelButton);
            this.uiButtonPanel.Controls.Add(this.uiButtonNo);
            this.uiButtonPanel.Controls.Add(this.uiButtonYes);
            this.uiButtonPanel.Location = new System.Drawing.Point(0, 274);
            this.uiButtonPanel.MinimumSize = new System.Drawing.Size(541, 0);
            this.uiButtonPanel.Name = "uiButtonPanel";
            this.uiButtonPanel.Size = new System.Drawing.Size(543, 48);
            this.uiButtonPanel.TabIndex = 4;
            this.uiButtonPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.uiPanelsPaint);
            // 
            // uiCancelButton
            // 
            this.uiCancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uiCancelButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(57)))), ((int)(((byte)(60)))));
            this.uiCancelButton.Font = new System.Drawing.Font("Verdana", 9F);
            this.uiCancelButton.ForeColor = System.Drawing.Color.White;
            this.uiCancelButton.Location = new System.Drawing.Point(458, 12);
            this.uiCancelButton.Name = "uiCancelButton";
            this.uiCancelButton.Size = new System.Drawing.Size(75, 25);
            this.uiCancelButton.TabIndex = 2;
            this.uiCancelButton.Text = Locale.Localization.GetString("buttonEx1");
            this.uiCancelButton.UseVisualStyleBackColor = false;
            this.uiCancelButton.Click += new System.EventHandler(this.uiCancelButtonClick);
            // 
            // uiButtonNo
            // 
            this.uiButtonNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uiButtonNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(57)))), ((int)(((byte)(60)))));
            this.uiButtonNo.Font = new System.Drawing.Font("Verdana", 9F);
            this.uiButtonNo.ForeColor = System.Drawing.Color.White;
            this.uiButtonNo.Location = new System.Drawing.Point(373, 12);
            this.uiButtonNo.Name = "uiButtonNo";
            this.uiButtonNo.Size = new System.Drawing.Size(75, 25);
            this.uiButtonNo.TabIndex = 1;
            this.uiButtonNo.Text = Locale.Localization.GetString("No");
            this.uiButtonNo.UseVisualStyleBackColor = false;
            this.uiButtonNo.Click += new System.EventHandler(this.uiButtonNoClick);
            // 
            // uiButtonYes
            // 
            this.uiButtonYes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uiButtonYes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(57)))), ((int)(((byte)(60)))));
            this.uiButtonYes.Font = new System.Drawing.Font("Verdana", 9F);
            this.uiButtonYes.ForeColor = System.Drawing.Color.White;
            this.uiButtonYes.Location = new System.Drawing.Point(288, 12);
            this.uiButtonYes.Name = "uiButtonYes";
            this.uiButtonYes.Size = new System.Drawing.Size(75, 25);
            this.uiButtonYes.TabIndex = 0;
            this.uiButtonYes.Text = Locale.Localization.GetString("Yes");
            this.uiButtonYes.UseVisualStyleBackColor = false;
            this.uiButtonYes.Click += new System.EventHandler(this.uiButtonYesClick);
            // 
            // uiAvatarPanel
            // 
            this.uiAvatarPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiAvatarPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(74)))), ((int)(((byte)(76)))));
            this.uiAvatarPanel.Controls.Add(this.uiAvatarText);
            this.uiAvatarPanel.Controls.Add(this.uiDestAvatarCheck);
            this.uiAvatarPanel.Controls.Add(this.uiSourceAvatarCheck);
            this.uiAvatarPanel.Controls.Add(this.uiDestAvatar);
            this.uiAvatarPanel.Controls.Add(this.uiSourceAvatar);
            this.uiAvatarPanel.Location = new System.Drawing.Point(0, 95);
            this.uiAvatarPanel.Name = "uiAvatarPanel";
            this.uiAvatarPanel.Size = new System.Drawing.Size(543, 78);
            this.uiAvatarPanel.TabIndex = 0;
            this.uiAvatarPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.uiAvatarPanelsPaint);
            // 
            // uiAvatarText
            // 
            this.uiAvatarText.AutoSize = true;
            this.uiAvatarText.Font = new System.Drawing.Font("Verdana", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(204)));
            this.uiAvatarText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            this.uiAvatarText.Location = new System.Drawing.Point(8, 28);
            this.uiAvatarText.Name = "uiAvatarText";
            this.uiAvatarText.Size = new System.Drawing.Size(44, 16);
            this.uiAvatarText.TabIndex = 4;
            this.uiAvatarText.Text = Locale.Localization.GetString("Avatar");
            // 
            // uiDestAvatarCheck
            // 
            this.uiDestAvatarCheck.AutoSize = true;
            this.uiDestAvatarCheck.Location = new System.Drawing.Point(352, 31);
            this.uiDestAvatarCheck.Name = "uiDestAvatarCheck";
            this.uiDestAvatarCheck.Size = new System.Drawing.Size(14, 13);
            this.uiDestAvatarCheck.TabIndex = 3;
            this.uiDestAvatarCheck.TabStop = true;
            this.uiDestAvatarCheck.UseVisualStyleBackColor = true;
            this.uiDestAvatarCheck.Click += new System.EventHandler(this.uiDestAvatarCheckClick);
            // 
            // uiSourceAvatarCheck
            // 
            this.uiSourceAvatarCheck.AutoSize = true;
            this.uiSourceAvatarCheck.Location = new System.Drawing.Point(158, 31);
            this.uiSourceAvatarCheck.Name = "uiSourceAvatarCheck";
            this.uiSourceAvatarCheck.Size = new System.Drawing.Size(14, 13);
            this.uiSourceAvatarCheck.TabIndex = 2;
            this.uiSourceAvatarCheck.TabStop = true;
            this.uiSourceAvatarCheck.UseVisualStyleBackColor = true;
            this.uiSourceAvatarCheck.Click += new System.EventHandler(this.uiSourceAvatarClick);
            // 
            // uiDestAvatar
            // 
            this.uiDestAvatar.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(74)))), ((int)(((byte)(77)))));
            this.uiDestAvatar.BorderColor = System.Drawing.Color.Empty;
            this.uiDestAvatar.BorderThickness = 0;
            this.uiDestAvatar.DefaultImage = ((System.Drawing.Image)(resources.GetObject("uiDestAvatar.DefaultImage")));
            this.uiDestAvatar.Image = ((System.Drawing.Image)(resources.GetObject("uiDestAvatar.Image")));
            this.uiDestAvatar.IsBordersVisible = true;
            this.uiDestAvatar.Location = new System.Drawing.Point(372, 7);
            this.uiDestAvatar.Name = "uiDestAvatar";
            this.uiDestAvatar.Size = new System.Drawing.Size(64, 64);
            this.uiDestAvatar.TabIndex = 1;
            // 
            // uiSourceAvatar
            // 
            this.uiSourceAvatar.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(74)))), ((int)(((byte)(77)))));
            this.uiSourceAvatar.BorderColor = System.Drawing.Color.Empty;
            this.uiSourceAvatar.BorderThickness = 0;
            this.uiSourceAvatar.DefaultImage = ((System.Drawing.Image)(resources.GetObject("uiSourceAvatar.DefaultImage")));
            this.uiSourceAvatar.Image = ((System.Drawing.Image)(resources.GetObject("uiSourceAvatar.Image")));
            this.uiSourceAvatar.IsBordersVisible = true;
            this.uiSourceAvatar.Location = new System.Drawing.Point(178, 7);
            this.uiSourceAvatar.Name = "uiSourceAvatar";
            this.uiSourceAvatar.Size = new System.Drawing.Size(64, 64);
            this.uiSourceAvatar.TabIndex = 0;
            // 
            // MergeContactSelectionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(543, 322);
            this.Controls.Add(this.uiButtonPanel);
            this.Controls.Add(this.uiAvatarPanel);
            this.Controls.Add(this.uiPropertiesPanel);
            this.Controls.Add(this.uiContactHeaderPanel);
            this.Controls.Add(this.uiTitleBar);
            this.Controls.Add(this.uiQuestionPanel);
            this.MinimumSize = new System.Drawing.Size(542, 322);
            this.Name = "MergeContactSelectionForm";
            this.ShowInTaskbar = true;
            this.Text = "MergeContactSelectionForm";
            this.uiQuestionPanel.ResumeLayout(false);
            this.uiQuestionPanel.PerformLayout();
            this.uiContactHeaderPanel.ResumeLayout(false);
            this.uiButtonPanel.ResumeLayout(false);
            this.uiAvatarPanel.ResumeLayout(false);
            this.uiAvatarPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel uiQuestionPanel;
        private Tools.Base.GUI.Controls.TitleBar uiTitleBar;
        private System.Windows.Forms.Panel uiContactHeaderPanel;
        private System.Windows.Forms.Panel uiPropertiesPanel;
        private System.Windows.Forms.Panel uiButtonPanel;
        private System.Windows.Forms.Panel uiAvatarPanel;
        private System.Windows.Forms.Label uiQuestionText;
        private System.Windows.Forms.Label uiSourceContactName;
        private System.Windows.Forms.Label uiDestinationContactName;
        private Tools.Base.GUI.Controls.ButtonEx uiCancelButton;
        private Tools.Base.GUI.Controls.ButtonEx uiButtonNo;
        private Tools.Base.GUI.Controls.ButtonEx uiButtonYes;
        private System.Windows.Forms.RadioButton uiDestAvatarCheck;
        private System.Windows.Forms.RadioButton uiSourceAvatarCheck;
        private GUI.Controls.AvatarControl uiDestAvatar;
        private GUI.Controls.AvatarControl uiSourceAvatar;
        private System.Windows.Forms.Label uiAvatarText;
    }
}
