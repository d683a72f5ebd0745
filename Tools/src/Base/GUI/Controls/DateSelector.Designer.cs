namespace Tools.Base.GUI.Controls
{
    partial class DateSelector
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

        private void InitializeComponent()
        {
            this.uiTopPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.uiCbDay = new System.Windows.Forms.ComboBox();
            this.uiCbMonth = new System.Windows.Forms.ComboBox();
            this.uiCbYear = new System.Windows.Forms.ComboBox();
            this.uiTopPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiTopPanel
            // 
            this.uiTopPanel.AutoSize = false;
            this.uiTopPanel.Controls.Add(this.uiCbDay);
            this.uiTopPanel.Controls.Add(this.uiCbMonth);
            this.uiTopPanel.Controls.Add(this.uiCbYear);
            this.uiTopPanel.Location = new System.Drawing.Point(0, 0);
            this.uiTopPanel.Name = "uiTopPanel";
            this.uiTopPanel.Size = new System.Drawing.Size(156, 29);
            this.uiTopPanel.TabIndex = 0;
            // 
            // uiCbDay
            // 
            this.uiCbDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uiCbDay.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uiCbDay.FormattingEnabled = true;
            this.uiCbDay.Location = new System.Drawing.Point(3, 3);
            this.uiCbDay.Name = "uiCbDay";
            this.uiCbDay.Size = new System.Drawing.Size(40, 23);
            this.uiCbDay.TabIndex = 0;
            this.uiCbDay.SelectedIndexChanged += new System.EventHandler(this.uiCbDay_SelectedIndexChanged);
            // 
            // uiCbMonth
            // 
            this.uiCbMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uiCbMonth.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uiCbMonth.FormattingEnabled = true;
            this.uiCbMonth.Location = new System.Drawing.Point(49, 3);
            this.uiCbMonth.Name = "uiCbMonth";
            this.uiCbMonth.Size = new System.Drawing.Size(40, 23);
            this.uiCbMonth.TabIndex = 1;
            // 
            // uiCbYear
            // 
            this.uiCbYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uiCbYear.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uiCbYear.FormattingEnabled = true;
            this.uiCbYear.Location = new System.Drawing.Point(95, 3);
            this.uiCbYear.Name = "uiCbYear";
            this.uiCbYear.Size = new System.Drawing.Size(58, 23);
            this.uiCbYear.TabIndex = 2;
            // 
            // DateSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = false;
            this.Controls.Add(this.uiTopPanel);
            this.Name = "DateSelector";
            this.Size = this.uiTopPanel.Size;
            this.uiTopPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.FlowLayoutPanel uiTopPanel;
        private System.Windows.Forms.ComboBox uiCbDay;
        private System.Windows.Forms.ComboBox uiCbMonth;
        private System.Windows.Forms.ComboBox uiCbYear;
    }
}
