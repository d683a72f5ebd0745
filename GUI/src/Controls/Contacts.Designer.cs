using System;
using GUI.WPF.ViewModel;
using Locale;
using Tools.Base.GUI.Controls;

namespace GUI.Controls
{
    public partial class Contacts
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GUI.Controls.Contacts));
            this.pnlStretch = new System.Windows.Forms.Panel();
            this.pbtShrink = new CustomButton(this.components);
            this.contactList = new ContactList(this.components);
            this.pnlStretch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbtShrink)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlStretch
            // 
            this.pnlStretch.BackColor = System.Drawing.Color.DimGray;
            this.pnlStretch.BackgroundImage =  PelnoTro.Resources.ResourceMap.RVertical;
            this.pnlStretch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlStretch.Controls.Add(this.pbtShrink);
            this.pnlStretch.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlStretch.Location = new System.Drawing.Point(0, 0);
            this.pnlStretch.Name = "pnlStretch";
            this.pnlStretch.Size = new System.Drawing.Size(18, 528);
            this.pnlStretch.TabIndex = 7;
            this.pnlStretch.Paint += new System.Windows.Forms.PaintEventHandler(PnlStretchOnPaint);
            // 
            // pbtShrink
            // 
            this.pbtShrink.ActiveState =  PelnoTro.Resources.ResourceMap.RRightActive;
            this.pbtShrink.NormalState = PelnoTro.Resources.ResourceMap.RRight;
            this.pbtShrink.Checked = false;
            this.pbtShrink.ClickedState = PelnoTro.Resources.ResourceMap.RRightClicked;
            this.pbtShrink.Location = new System.Drawing.Point(0, 30);
            this.pbtShrink.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.pbtShrink.Name = "pbtShrink";
            this.pbtShrink.Size = new System.Drawing.Size(10, 100);
            this.pbtShrink.TabIndex = 6;
            this.pbtShrink.TabStop = false;
            this.pbtShrink.Click += new System.EventHandler(this.PbtShrinkOnClick);
            // 
            // contactList
            //
            this.contactList.Size = new System.Drawing.Size(281, 528);
            this.contactList.TabIndex = 6;
            this.contactList.Text = Localization.GetString("LogStringOn");
            this.contactList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contactList.Location = new System.Drawing.Point(18, 0);
            this.contactList.Name = "panel1";
            // 
            // Contacts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.contactList);
            this.Controls.Add(this.pnlStretch);
            this.MinimumSize = new System.Drawing.Size(8, 0);
            this.Name = "Contacts";
            this.Size = new System.Drawing.Size(299, 528);
            this.pnlStretch.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbtShrink)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        public ContactList contactList;

        private System.Windows.Forms.Panel pnlStretch;

        private CustomButton pbtShrink;
    }
}
