/*
 * Shows one pending contact request and lets the user answer it. SetBuddy stores the sender, then
 * fills the details control and the message label. The two button handlers act on that stored
 * sender, so clicks before SetBuddy do nothing.
 */
using System;
using System.Text;

using System.Windows.Forms;
using System.ComponentModel;

using CommunicationProviders.Providers.Skype;

namespace GUI.Controls
{
    public class SkypeAuthPanel : UserControl
    {
        SkypeBuddy _buddy;

        public SkypeAuthPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Call after construction. A null buddy fails no later than the RequestMessage read, after
        /// _buddy has already been assigned.
        /// </summary>
        public void SetBuddy(SkypeBuddy buddy)
        {
            _buddy = buddy;

            UISkypeUserDetails.SetSkypeBuddy(buddy);
            UILbMessage.Text = buddy.RequestMessage;
        }


        /// <summary>
        /// Accepts the request, passing an empty string as the SendAuthorize argument.
        /// </summary>
        private void UIButtonAdd_Click(object sender, EventArgs e)
        {
            if (_buddy != null)
                _buddy.SendAuthorize(string.Empty);
        }


        private void UIButtonCancel_Click(object sender, EventArgs e)
        {
            if (_buddy != null)
                _buddy.CancelAuthorization();
        }

        /// <summary>
        /// The designer container is disposed only on explicit disposal, never from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }

            base.Dispose(disposing);
        }
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.UIPanel = new Tools.Base.GUI.Controls.BorderPanel();
            this.UIButtonAdd = new Tools.Base.GUI.Controls.ButtonEx();
            this.UIButtonCancel = new Tools.Base.GUI.Controls.ButtonEx();
            this.UILbMessage = new System.Windows.Forms.Label();
            this.UISkypeUserDetails = new GUI.Controls.SkypeUserDetails();
            this.UISkypeUserDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // UIPanel
            // 
            this.UIPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.UIPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UIPanel.Location = new System.Drawing.Point(0, 0);
            this.UIPanel.Name = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(13132);
            this.UIPanel.ShowBorder = true;
            this.UIPanel.Size = new System.Drawing.Size(388, 117);
            this.UIPanel.TabIndex = 0;
            // 
            // UIButtonAdd
            // 
            this.UIButtonAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.UIButtonAdd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(57)))), ((int)(((byte)(60)))));
            this.UIButtonAdd.Font = new System.Drawing.Font(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(13150), 9F);
            this.UIButtonAdd.ForeColor = System.Drawing.Color.White;
            this.UIButtonAdd.Location = new System.Drawing.Point(308, 3);
            this.UIButtonAdd.Name = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(13164);
            this.UIButtonAdd.Size = new System.Drawing.Size(76, 25);
            this.UIButtonAdd.TabIndex = 2;
            this.UIButtonAdd.Text = Locale.Localization.GetString(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(13190));
            this.UIButtonAdd.UseVisualStyleBackColor = false;
            this.UIButtonAdd.Click += new System.EventHandler(this.UIButtonAdd_Click);
            // 
            // UIButtonCancel
            // 
            this.UIButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.UIButtonCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(57)))), ((int)(((byte)(60)))));
            this.UIButtonCancel.Font = new System.Drawing.Font(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(13200), 9F);
            this.UIButtonCancel.ForeColor = System.Drawing.Color.White;
            this.UIButtonCancel.Location = new System.Drawing.Point(308, 34);
            this.UIButtonCancel.Name = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(13214);
            this.UIButtonCancel.Size = new System.Drawing.Size(76, 25);
            this.UIButtonCancel.TabIndex = 3;
            this.UIButtonCancel.Text = Locale.Localization.GetString(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(13246));
            this.UIButtonCancel.UseVisualStyleBackColor = false;
            this.UIButtonCancel.Click += new System.EventHandler(this.UIButtonCancel_Click);
            // 
            // UILbMessage
            // 
            this.UILbMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.UILbMessage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.UILbMessage.Location = new System.Drawing.Point(15, 87);
            this.UILbMessage.Name = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(13262);
            this.UILbMessage.Size = new System.Drawing.Size(369, 22);
            this.UILbMessage.TabIndex = 5;
            this.UILbMessage.Text = Locale.Localization.GetString(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(13288));
            // 
            // UISkypeUserDetails
            // 
            this.UISkypeUserDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.UISkypeUserDetails.Location = new System.Drawing.Point(2, 2);
            this.UISkypeUserDetails.Margin = new System.Windows.Forms.Padding(0);
            this.UISkypeUserDetails.Name = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(13342);
            this.UISkypeUserDetails.Size = new System.Drawing.Size(300, 86);
            this.UISkypeUserDetails.TabIndex = 1;
            // 
            // SkypeAuthPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.UILbMessage);
            this.Controls.Add(this.UIButtonCancel);
            this.Controls.Add(this.UIButtonAdd);
            this.Controls.Add(this.UISkypeUserDetails);
            this.Controls.Add(this.UIPanel);
            this.Name = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(13382);
            this.Size = new System.Drawing.Size(388, 117);
            this.UISkypeUserDetails.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private System.ComponentModel.IContainer components;
        private Tools.Base.GUI.Controls.BorderPanel UIPanel;
        private SkypeUserDetails UISkypeUserDetails;
        private Tools.Base.GUI.Controls.ButtonEx UIButtonAdd;
        private Tools.Base.GUI.Controls.ButtonEx UIButtonCancel;
        private Label UILbMessage;


    }
}
