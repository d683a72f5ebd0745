namespace GUI.Controls
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    partial class NumPad
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NumPad));
            this.tlPanel = new System.Windows.Forms.TableLayoutPanel();
            this.pbt3 = new Tools.Base.GUI.Controls.CustomButton(this.components);
            this.pbt0 = new Tools.Base.GUI.Controls.CustomButton(this.components);
            this.pbtDiez = new Tools.Base.GUI.Controls.CustomButton(this.components);
            this.pbt1 = new Tools.Base.GUI.Controls.CustomButton(this.components);
            this.pbt2 = new Tools.Base.GUI.Controls.CustomButton(this.components);
            this.pbt4 = new Tools.Base.GUI.Controls.CustomButton(this.components);
            this.pbt5 = new Tools.Base.GUI.Controls.CustomButton(this.components);
            this.pbt6 = new Tools.Base.GUI.Controls.CustomButton(this.components);
            this.pbt7 = new Tools.Base.GUI.Controls.CustomButton(this.components);
            this.pbt8 = new Tools.Base.GUI.Controls.CustomButton(this.components);
            this.pbt9 = new Tools.Base.GUI.Controls.CustomButton(this.components);
            this.pbtStar = new Tools.Base.GUI.Controls.CustomButton(this.components);
            this.pbtShrink = new System.Windows.Forms.Panel();
            this.pbtUpDown = new Tools.Base.GUI.Controls.CustomButton(this.components);
            this.panel1 = new Tools.Base.GUI.Controls.CustomButton(this.components);
            this.tlPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbt3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbt0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbtDiez)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbt1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbt2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbt4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbt5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbt6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbt7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbt8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbt9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbtStar)).BeginInit();
            this.pbtShrink.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbtUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.SuspendLayout();
            // 
            // tlPanel
            // 
            this.tlPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(57)))), ((int)(((byte)(60)))));
            this.tlPanel.ColumnCount = 3;
            this.tlPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tlPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.tlPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tlPanel.Controls.Add(this.pbt3, 2, 0);
            this.tlPanel.Controls.Add(this.pbt0, 1, 3);
            this.tlPanel.Controls.Add(this.pbtDiez, 2, 3);
            this.tlPanel.Controls.Add(this.pbt1, 0, 0);
            this.tlPanel.Controls.Add(this.pbt2, 1, 0);
            this.tlPanel.Controls.Add(this.pbt4, 0, 1);
            this.tlPanel.Controls.Add(this.pbt5, 1, 1);
            this.tlPanel.Controls.Add(this.pbt6, 2, 1);
            this.tlPanel.Controls.Add(this.pbt7, 0, 2);
            this.tlPanel.Controls.Add(this.pbt8, 1, 2);
            this.tlPanel.Controls.Add(this.pbt9, 2, 2);
            this.tlPanel.Controls.Add(this.pbtStar, 0, 3);
            this.tlPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlPanel.Location = new System.Drawing.Point(0, 10);
            this.tlPanel.Margin = new System.Windows.Forms.Padding(1);
            this.tlPanel.Name = "tlPanel";
            this.tlPanel.RowCount = 4;
            this.tlPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlPanel.Size = new System.Drawing.Size(192, 120);
            this.tlPanel.TabIndex = 13;
            // 
            // pbt3
            // 
            this.pbt3.ActiveState = PelnoTro.Resources.ResourceMap.RN3Active;
            this.pbt3.NormalState = PelnoTro.Resources.ResourceMap.RN3Normal;
            this.pbt3.Checked = false;
            this.pbt3.ClickedState = PelnoTro.Resources.ResourceMap.RN3Clicked;
            this.pbt3.Location = new System.Drawing.Point(128, 1);
            this.pbt3.Margin = new System.Windows.Forms.Padding(1, 1, 4, 1);
            this.pbt3.Name = "pbt3";
            this.pbt3.Size = new System.Drawing.Size(60, 28);
            this.pbt3.TabIndex = 5;
            this.pbt3.TabStop = false;
            this.pbt3.Tag = "3";
            this.pbt3.Click += new System.EventHandler(this.NumButtonClick);
            this.pbt3.DoubleClick += new System.EventHandler(this.NumButtonDoubleClick);
            // 
            // pbt0
            // 
            this.pbt0.ActiveState = PelnoTro.Resources.ResourceMap.RN0Active;
            this.pbt0.NormalState = PelnoTro.Resources.ResourceMap.RN0Normal;
            this.pbt0.Checked = false;
            this.pbt0.ClickedState = PelnoTro.Resources.ResourceMap.RN0Clicked;
            this.pbt0.Location = new System.Drawing.Point(66, 91);
            this.pbt0.Margin = new System.Windows.Forms.Padding(1);
            this.pbt0.Name = "pbt0";
            this.pbt0.Size = new System.Drawing.Size(60, 28);
            this.pbt0.TabIndex = 10;
            this.pbt0.TabStop = false;
            this.pbt0.Tag = "0";
            this.pbt0.Click += new System.EventHandler(this.NumButtonClick);
            this.pbt0.DoubleClick += new System.EventHandler(this.NumButtonDoubleClick);
            // 
            // pbtDiez
            // 
            this.pbtDiez.ActiveState = PelnoTro.Resources.ResourceMap.RN11Active;
            this.pbtDiez.NormalState = PelnoTro.Resources.ResourceMap.RN11Normal;
            this.pbtDiez.Checked = false;
            this.pbtDiez.ClickedState = PelnoTro.Resources.ResourceMap.RN11Clicked;
            this.pbtDiez.Location = new System.Drawing.Point(128, 91);
            this.pbtDiez.Margin = new System.Windows.Forms.Padding(1, 1, 4, 1);
            this.pbtDiez.Name = "pbtDiez";
            this.pbtDiez.Size = new System.Drawing.Size(60, 28);
            this.pbtDiez.TabIndex = 9;
            this.pbtDiez.TabStop = false;
            this.pbtDiez.Tag = "#";
            this.pbtDiez.Click += new System.EventHandler(this.NumButtonClick);
            // 
            // pbt1
            // 
            this.pbt1.ActiveState = PelnoTro.Resources.ResourceMap.RN1Active;
            this.pbt1.NormalState = PelnoTro.Resources.ResourceMap.RN1Normal;
            this.pbt1.Checked = false;
            this.pbt1.ClickedState = PelnoTro.Resources.ResourceMap.RN1Clicked;
            this.pbt1.Location = new System.Drawing.Point(4, 1);
            this.pbt1.Margin = new System.Windows.Forms.Padding(4, 1, 0, 1);
            this.pbt1.Name = "pbt1";
            this.pbt1.Size = new System.Drawing.Size(60, 28);
            this.pbt1.TabIndex = 1;
            this.pbt1.TabStop = false;
            this.pbt1.Tag = "1";
            this.pbt1.Click += new System.EventHandler(this.NumButtonClick);
            this.pbt1.DoubleClick += new System.EventHandler(this.NumButtonDoubleClick);
            // 
            // pbt2
            // 
            this.pbt2.ActiveState = PelnoTro.Resources.ResourceMap.RN2Active;
            this.pbt2.NormalState = PelnoTro.Resources.ResourceMap.RN2Normal;
            this.pbt2.Checked = false;
            this.pbt2.ClickedState = PelnoTro.Resources.ResourceMap.RN2Clicked;
            this.pbt2.Location = new System.Drawing.Point(66, 1);
            this.pbt2.Margin = new System.Windows.Forms.Padding(1);
            this.pbt2.Name = "pbt2";
            this.pbt2.Size = new System.Drawing.Size(60, 28);
            this.pbt2.TabIndex = 2;
            this.pbt2.TabStop = false;
            this.pbt2.Tag = "2";
            this.pbt2.Click += new System.EventHandler(this.NumButtonClick);
            this.pbt2.DoubleClick += new System.EventHandler(this.NumButtonDoubleClick);
            // 
            // pbt4
            // 
            this.pbt4.ActiveState = PelnoTro.Resources.ResourceMap.RN4Active;
            this.pbt4.NormalState = PelnoTro.Resources.ResourceMap.RN4Normal;
            this.pbt4.Checked = false;
            this.pbt4.ClickedState = PelnoTro.Resources.ResourceMap.RN4Clicked;
            this.pbt4.Location = new System.Drawing.Point(4, 31);
            this.pbt4.Margin = new System.Windows.Forms.Padding(4, 1, 0, 1);
            this.pbt4.Name = "pbt4";
            this.pbt4.Size = new System.Drawing.Size(60, 28);
            this.pbt4.TabIndex = 4;
            this.pbt4.TabStop = false;
            this.pbt4.Tag = "4";
            this.pbt4.Click += new System.EventHandler(this.NumButtonClick);
            this.pbt4.DoubleClick += new System.EventHandler(this.NumButtonDoubleClick);
            // 
            // pbt5
            // 
            this.pbt5.ActiveState = PelnoTro.Resources.ResourceMap.RN5Active;
            this.pbt5.NormalState = PelnoTro.Resources.ResourceMap.RN5Normal;
            this.pbt5.Checked = false;
            this.pbt5.ClickedState = PelnoTro.Resources.ResourceMap.RN5Clicked;
            this.pbt5.Location = new System.Drawing.Point(66, 31);
            this.pbt5.Margin = new System.Windows.Forms.Padding(1);
            this.pbt5.Name = "pbt5";
            this.pbt5.Size = new System.Drawing.Size(60, 28);
            this.pbt5.TabIndex = 3;
            this.pbt5.TabStop = false;
            this.pbt5.Tag = "5";
            this.pbt5.Click += new System.EventHandler(this.NumButtonClick);
            this.pbt5.DoubleClick += new System.EventHandler(this.NumButtonDoubleClick);
            // 
            // pbt6
            // 
            this.pbt6.ActiveState = PelnoTro.Resources.ResourceMap.RN6Active;
            this.pbt6.NormalState = PelnoTro.Resources.ResourceMap.RN6Normal;
            this.pbt6.Checked = false;
            this.pbt6.ClickedState = PelnoTro.Resources.ResourceMap.RN6Clicked;
            this.pbt6.Location = new System.Drawing.Point(128, 31);
            this.pbt6.Margin = new System.Windows.Forms.Padding(1, 1, 4, 1);
            this.pbt6.Name = "pbt6";
            this.pbt6.Size = new System.Drawing.Size(60, 28);
            this.pbt6.TabIndex = 8;
            this.pbt6.TabStop = false;
            this.pbt6.Tag = "6";
            this.pbt6.Click += new System.EventHandler(this.NumButtonClick);
            this.pbt6.DoubleClick += new System.EventHandler(this.NumButtonDoubleClick);
            // 
            // pbt7
            // 
            this.pbt7.ActiveState = PelnoTro.Resources.ResourceMap.RN7Active;
            this.pbt7.NormalState = PelnoTro.Resources.ResourceMap.RN7Normal;
            this.pbt7.Checked = false;
            this.pbt7.ClickedState = PelnoTro.Resources.ResourceMap.RN7Clicked;
            this.pbt7.Location = new System.Drawing.Point(4, 61);
            this.pbt7.Margin = new System.Windows.Forms.Padding(4, 1, 0, 1);
            this.pbt7.Name = "pbt7";
            this.pbt7.Size = new System.Drawing.Size(60, 28);
            this.pbt7.TabIndex = 7;
            this.pbt7.TabStop = false;
            this.pbt7.Tag = "7";
            this.pbt7.Click += new System.EventHandler(this.NumButtonClick);
            this.pbt7.DoubleClick += new System.EventHandler(this.NumButtonDoubleClick);
            // 
            // pbt8
            // 
            this.pbt8.ActiveState = PelnoTro.Resources.ResourceMap.RN8Active;
            this.pbt8.NormalState = PelnoTro.Resources.ResourceMap.RN8Normal;
            this.pbt8.Checked = false;
            this.pbt8.ClickedState = PelnoTro.Resources.ResourceMap.RN8Clicked;
            this.pbt8.Location = new System.Drawing.Point(66, 61);
            this.pbt8.Margin = new System.Windows.Forms.Padding(1);
            this.pbt8.Name = "pbt8";
            this.pbt8.Size = new System.Drawing.Size(60, 28);
            this.pbt8.TabIndex = 6;
            this.pbt8.TabStop = false;
            this.pbt8.Tag = "8";
            this.pbt8.Click += new System.EventHandler(this.NumButtonClick);
            this.pbt8.DoubleClick += new System.EventHandler(this.NumButtonDoubleClick);
            // 
            // pbt9
            // 
            this.pbt9.ActiveState = PelnoTro.Resources.ResourceMap.RN9Active;
            this.pbt9.NormalState = PelnoTro.Resources.ResourceMap.RN9Normal;
            this.pbt9.Checked = false;
            this.pbt9.ClickedState = PelnoTro.Resources.ResourceMap.RN9Clicked;
            this.pbt9.Location = new System.Drawing.Point(128, 61);
            this.pbt9.Margin = new System.Windows.Forms.Padding(1, 1, 4, 1);
            this.pbt9.Name = "pbt9";
            this.pbt9.Size = new System.Drawing.Size(60, 28);
            this.pbt9.TabIndex = 10;
            this.pbt9.TabStop = false;
            this.pbt9.Tag = "9";
            this.pbt9.Click += new System.EventHandler(this.NumButtonClick);
            this.pbt9.DoubleClick += new System.EventHandler(this.NumButtonDoubleClick);
            // 
            // pbtStar
            // 
            this.pbtStar.ActiveState = PelnoTro.Resources.ResourceMap.RN10Active;
            this.pbtStar.NormalState = PelnoTro.Resources.ResourceMap.RN10Normal;
            this.pbtStar.Checked = false;
            this.pbtStar.ClickedState = PelnoTro.Resources.ResourceMap.RN10Clicked;
            this.pbtStar.Location = new System.Drawing.Point(4, 91);
            this.pbtStar.Margin = new System.Windows.Forms.Padding(4, 1, 0, 1);
            this.pbtStar.Name = "pbtStar";
            this.pbtStar.Size = new System.Drawing.Size(60, 28);
            this.pbtStar.TabIndex = 11;
            this.pbtStar.TabStop = false;
            this.pbtStar.Tag = "*";
            this.pbtStar.Click += new System.EventHandler(this.NumButtonClick);
            // 
            // pbtShrink
            // 
            this.pbtShrink.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(57)))), ((int)(((byte)(60)))));
            this.pbtShrink.BackgroundImage = PelnoTro.Resources.ResourceMap.RHorizontal;
            this.pbtShrink.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbtShrink.Controls.Add(this.pbtUpDown);
            this.pbtShrink.Dock = System.Windows.Forms.DockStyle.Top;
            this.pbtShrink.Location = new System.Drawing.Point(0, 0);
            this.pbtShrink.Name = "pbtShrink";
            this.pbtShrink.Size = new System.Drawing.Size(192, 10);
            this.pbtShrink.TabIndex = 16;
            // 
            // pbtUpDown
            // 
            this.pbtUpDown.ActiveState = PelnoTro.Resources.ResourceMap.RUpActive;
            this.pbtUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbtUpDown.NormalState = PelnoTro.Resources.ResourceMap.RUp;
            this.pbtUpDown.Checked = false;
            this.pbtUpDown.ClickedState = PelnoTro.Resources.ResourceMap.RUpClicked;
            this.pbtUpDown.Location = new System.Drawing.Point(43, 0);
            this.pbtUpDown.Name = "pbtUpDown";
            this.pbtUpDown.Size = new System.Drawing.Size(106, 10);
            this.pbtUpDown.TabIndex = 0;
            this.pbtUpDown.TabStop = false;
            this.pbtUpDown.Click += new System.EventHandler(this.PbtUpDownOnClick);
            // 
            // panel1
            // 
            this.panel1.ActiveState = PelnoTro.Resources.ResourceMap.RN12Active;
            this.panel1.NormalState = PelnoTro.Resources.ResourceMap.RN12Normal;
            this.panel1.Checked = false;
            this.panel1.ClickedState = PelnoTro.Resources.ResourceMap.RN12Clicked;
            this.panel1.Location = new System.Drawing.Point(4, 130);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(184, 21);
            this.panel1.TabIndex = 15;
            this.panel1.TabStop = false;
            this.panel1.Tag = "CLEAR";
            this.panel1.Click += new System.EventHandler(this.NumButtonClick);
            // 
            // NumPad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(57)))), ((int)(((byte)(60)))));
            this.Controls.Add(this.tlPanel);
            this.Controls.Add(this.pbtShrink);
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.MinimumSize = new System.Drawing.Size(0, 10);
            this.Name = "NumPad";
            this.Size = new System.Drawing.Size(192, 151);
            this.tlPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbt3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbt0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbtDiez)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbt1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbt2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbt4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbt5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbt6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbt7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbt8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbt9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbtStar)).EndInit();
            this.pbtShrink.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbtUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlPanel;
        private Tools.Base.GUI.Controls.CustomButton pbt3;
        private Tools.Base.GUI.Controls.CustomButton pbt6;
        private Tools.Base.GUI.Controls.CustomButton pbt9;
        private Tools.Base.GUI.Controls.CustomButton panel1;
        private System.Windows.Forms.Panel pbtShrink;
        private Tools.Base.GUI.Controls.CustomButton pbtStar;
        private Tools.Base.GUI.Controls.CustomButton pbtDiez;
        private Tools.Base.GUI.Controls.CustomButton pbt1;
        private Tools.Base.GUI.Controls.CustomButton pbt2;
        private Tools.Base.GUI.Controls.CustomButton pbt4;
        private Tools.Base.GUI.Controls.CustomButton pbt5;
        private Tools.Base.GUI.Controls.CustomButton pbt7;
        private Tools.Base.GUI.Controls.CustomButton pbt8;
        private Tools.Base.GUI.Controls.CustomButton pbt0;
        private Tools.Base.GUI.Controls.CustomButton pbtUpDown;
    }
}
