using System.ComponentModel;
using System.Windows.Forms;
using Locale;
using Tools.Base.GUI.Controls;

namespace GUI.Controls
{
    partial class DialingBar
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialingBar));
            this._tlpPanel = new System.Windows.Forms.TableLayoutPanel();
            this.pbtAnswer = new CustomButton(this.components);
            this.tbDialNumber = new SearchTextBox();
            this.pbtHangup = new CustomButton(this.components);
            this._tlpPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbtAnswer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbtHangup)).BeginInit();
            this.SuspendLayout();
            // 
            // _tlpPanel
            // 
            this._tlpPanel.BackColor = System.Drawing.Color.FromArgb(54,57,60);
            this._tlpPanel.ColumnCount = 3;
            this._tlpPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._tlpPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._tlpPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._tlpPanel.Controls.Add(this.pbtAnswer, 0, 0);
            this._tlpPanel.Controls.Add(this.tbDialNumber, 1, 0);
            this._tlpPanel.Controls.Add(this.pbtHangup, 2, 0);
            this._tlpPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tlpPanel.Location = new System.Drawing.Point(0, 0);
            this._tlpPanel.Margin = new System.Windows.Forms.Padding(0);
            this._tlpPanel.Name = "_tlpPanel";
            this._tlpPanel.RowCount = 1;
            this._tlpPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpPanel.Size = new System.Drawing.Size(188, 25);
            this._tlpPanel.TabIndex = 0;
            // 
            // pbtAnswer
            // 
            
            this.pbtAnswer.ActiveState =  PelnoTro.Resources.ResourceMap.RAnswerActive;
            this.pbtAnswer.Checked = false;
            this.pbtAnswer.ClickedState = PelnoTro.Resources.ResourceMap.RAnswerClicked;
            
            this.pbtAnswer.Location = new System.Drawing.Point(5, 0);
            this.pbtAnswer.Margin = new System.Windows.Forms.Padding(5,0,0,0);
            this.pbtAnswer.Name = "pbtAnswer";
            this.pbtAnswer.NormalState = PelnoTro.Resources.ResourceMap.RAnswerNormal;
            this.pbtAnswer.Size = new System.Drawing.Size(32, 24);
            this.pbtAnswer.TabIndex = 1;
            this.pbtAnswer.TabStop = false;
            // 
            // tbDialNumber
            // 
            this.tbDialNumber.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.tbDialNumber.BackColor = System.Drawing.Color.White;
            this.tbDialNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbDialNumber.Font = new System.Drawing.Font("Microscoft Sans Serif",9f);
            this.tbDialNumber.Location = new System.Drawing.Point(40, 2);
            this.tbDialNumber.Margin = new System.Windows.Forms.Padding(3, 2, 3, 3);
            this.tbDialNumber.Name = "tbDialNumber";
            this.tbDialNumber.Size = new System.Drawing.Size(112, 21);
            this.tbDialNumber.TabIndex = 0;
            this.tbDialNumber.WaterMarkColor = System.Drawing.Color.Gray;
            // 
            // pbtHangup
            // 
            this.pbtHangup.ActiveState =   PelnoTro.Resources.ResourceMap.RHangupActive;
            this.pbtHangup.Anchor =  ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbtHangup.Checked = false;
            this.pbtHangup.ClickedState = PelnoTro.Resources.ResourceMap.RHangupClicked;
            this.pbtHangup.Location = new System.Drawing.Point(155, 0);
            this.pbtHangup.Margin = new System.Windows.Forms.Padding(0,0,5,0);
            this.pbtHangup.Name = "pbtHangup";
            this.pbtHangup.NormalState =  PelnoTro.Resources.ResourceMap.RHangupNormal;
            this.pbtHangup.Size = new System.Drawing.Size(32, 24);
            this.pbtHangup.TabIndex = 2;
            this.pbtHangup.TabStop = false;
            // 
            // DialingBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(54,57,60);
            this.Controls.Add(this._tlpPanel);
            this.Name = "DialingBar";
            this.Size = new System.Drawing.Size(188, 25);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TbDialNumberOnKeyPress);
            this._tlpPanel.ResumeLayout(false);
            this._tlpPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbtAnswer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbtHangup)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel _tlpPanel;
        internal SearchTextBox tbDialNumber;

        public CustomButton pbtAnswer;

        public CustomButton pbtHangup;
    }
}
