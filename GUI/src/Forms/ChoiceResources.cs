/*
 * A dialog that shows a buddy name, two localized prompt lines and a drop-down of resource names,
 * and reports which entry the user picked. The caller constructs it, calls Init to fill the list
 * and preselect an entry, shows it, then reads SelectedIndex. OK and Cancel close it through the
 * DialogResult values they are given in InitializeComponent. Localized texts are set in the
 * constructor and set again by LoadTextBounds, and the form widens itself when the buddy name
 * label grows.
 */
using System.Resources;
using System.Collections.Generic;
using GUI.Infrastructure.SystemStatistic;
using ElleLia.Common;
using System.ComponentModel;
using System;
using System.Drawing;
using System.Windows.Forms;
using PelnoTro.Resources;
using Locale;
using Tools.Base.GUI;
using Tools.Base.GUI.Controls;

namespace GUI.Forms
{
    /// <summary>
    /// choice server resource for send messages 
    /// </summary>
    public class ChoiceResources : BaseForm
    {
        private System.ComponentModel.IContainer components;

        private Tools.Base.GUI.Controls.TitleBar titleBar1;
        private Tools.Base.GUI.Controls.ButtonEx ButtonOk;
        private Tools.Base.GUI.Controls.ButtonEx ButtonCancel;
        private System.Windows.Forms.Panel PnFotter;
        private System.Windows.Forms.PictureBox PbIcon;
        private System.Windows.Forms.Label LbText;
        private System.Windows.Forms.Label LbBudddyName;
        private System.Windows.Forms.Label LBText2;
        private System.Windows.Forms.ComboBox CbResources;

        #region Constructor

        public ChoiceResources()
        {
            InitializeComponent();
            // SetComponentText must follow InitializeComponent because the controls it writes to
            // are created there.
            SetComponentText();
            // The title is set only here, so LoadTextBounds does not refresh it.
            this.titleBar1.Text = Localization.GetString(Localize.ResConnetResource);
        }
        #endregion

        #region Public

         public override void LoadTextBounds()
        {
            ControlHelper.SuspendDrawing(this);
            // The buddy name label is left alone because it holds the text passed to Init.
            SetComponentText();
            ControlHelper.ResumeDrawing(this);

        }

        /// <summary>
        /// init list resource to combobox
        /// </summary>
        /// <param name="listLable">list resourcs</param>
        /// <param name="selected">selected resource if list empty add 0</param>
        /// <param name="buddy">buddy name</param>
        public void Init(IEnumerable<string> listLable, int selected, string buddy)
        {
            LbBudddyName.Text = buddy;
            // Items are appended and not replaced, so calling Init a second time keeps the earlier
            // entries.
            foreach (var item in listLable)
            {
                CbResources.Items.Add(item);
            }

            if (CbResources.Items.Count > 0)
            {
                // An out-of-range index falls back to the first item: with 3 items, selected 5
                // gives index 0. An empty list leaves the index at -1, a selected value of -1
                // clears the selection, and anything below -1 makes the ComboBox throw
                // ArgumentOutOfRangeException.
                CbResources.SelectedIndex = selected < CbResources.Items.Count ? selected : 0;
            }
        }

        /// <summary>
        /// Return index selected itamin combobox
        /// </summary>
        public int SelectedIndex
        {
            get
            {
                // Gives -1 when nothing is selected, for example after Init with an empty list.
                return CbResources.SelectedIndex;
            }
        } 

        #endregion

        #region Events
        private void LbBudddyNameSizeChanged(object sender, EventArgs e)
        {
            // This is the label's right edge plus a 5-pixel margin: with Left 76 and Width 300 it
            // is 381, so the 327-wide form grows to 381. The form only grows here and never
            // shrinks.
            int width = LbBudddyName.Width + LbBudddyName.Left + 5;
            if (width > Width)
            {
                Width = width;
            }
        }

        #endregion

        #region Overrides

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion


        #region Private
        private void SetComponentText()
        {
            this.ButtonOk.Text = Localization.GetString(Localize.ResButtonOk);
            this.ButtonCancel.Text = Localization.GetString(Localize.ResButtonCancel);
            this.LbText.Text = Localization.GetString(Localize.ResConnetResourceText);
            this.LBText2.Text = Localization.GetString(Localize.ResConnetResourceText2);
        } 
        #endregion

        #region Generated Code
        /// <summary>
        /// The combo box uses DropDownList, so only listed items can be picked. Because the buttons
        /// carry DialogResult values, they close the dialog when it is shown modally.
        /// </summary>
        private void InitializeComponent()
        {
            this.titleBar1 = new Tools.Base.GUI.Controls.TitleBar();
            this.ButtonOk = new Tools.Base.GUI.Controls.ButtonEx();
            this.ButtonCancel = new Tools.Base.GUI.Controls.ButtonEx();
            this.PnFotter = new System.Windows.Forms.Panel();
            this.PbIcon = new System.Windows.Forms.PictureBox();
            this.LbText = new System.Windows.Forms.Label();
            this.LbBudddyName = new System.Windows.Forms.Label();
            this.LBText2 = new System.Windows.Forms.Label();
            this.CbResources = new System.Windows.Forms.ComboBox();
            this.PnFotter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PbIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // titleBar1
            // 
            this.titleBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.titleBar1.ClosingEnabled = true;
            this.titleBar1.ClosingVisible = true;
            this.titleBar1.Location = new System.Drawing.Point(0, 0);
            this.titleBar1.Margin = new System.Windows.Forms.Padding(0);
            this.titleBar1.MaximizeEnabled = false;
            this.titleBar1.MaximizeVisible = false;
            this.titleBar1.MinimizeEnabled = false;
            this.titleBar1.MinimizeVisible = false;
            this.titleBar1.Name = "titleBar1";
            this.titleBar1.Size = new System.Drawing.Size(327, 25);
            this.titleBar1.TabIndex = 0;
            this.titleBar1.TitleTextVisible = true;
            // 
            // ButtonOk
            // 
            this.ButtonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonOk.Location = new System.Drawing.Point(240, 19);
            this.ButtonOk.Name = "ButtonOk";
            this.ButtonOk.Size = new System.Drawing.Size(75, 25);
            this.ButtonOk.TabIndex = 3;
            this.ButtonOk.UseVisualStyleBackColor = false;
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Location = new System.Drawing.Point(156, 19);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(75, 25);
            this.ButtonCancel.TabIndex = 4;
            this.ButtonCancel.UseVisualStyleBackColor = false;
            // 
            // PnFotter
            // 
            this.PnFotter.BackColor = System.Drawing.Color.FromArgb(73, 78, 82);
            this.PnFotter.Controls.Add(this.ButtonOk);
            this.PnFotter.Controls.Add(this.ButtonCancel);
            this.PnFotter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PnFotter.Location = new System.Drawing.Point(0, 126);
            this.PnFotter.Name = "PnFotter";
            this.PnFotter.Size = new System.Drawing.Size(327, 56);
            this.PnFotter.TabIndex = 5;
            // 
            // PbIcon
            // 
            this.PbIcon.Image = PelnoTro.Resources.ResourceMap.RQuestion;
            this.PbIcon.Location = new System.Drawing.Point(25, 43);
            this.PbIcon.Margin = new System.Windows.Forms.Padding(0);
            this.PbIcon.Name = "PbIcon";
            this.PbIcon.Size = new System.Drawing.Size(32, 32);
            this.PbIcon.TabIndex = 6;
            this.PbIcon.TabStop = false;
            // 
            // LbText
            // 
            this.LbText.AutoSize = true;
            this.LbText.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.LbText.ForeColor = System.Drawing.Color.FromArgb(195, 195, 195);
            this.LbText.Location = new System.Drawing.Point(76, 43);
            this.LbText.Name = "LbText";
            this.LbText.Size = new System.Drawing.Size(130, 15);
            this.LbText.TabIndex = 7;
            // 
            // LbBudddyName
            // 
            this.LbBudddyName.AutoSize = true;
            this.LbBudddyName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.LbBudddyName.ForeColor = System.Drawing.Color.FromArgb(237, 237, 237);
            this.LbBudddyName.Location = new System.Drawing.Point(76, 60);
            this.LbBudddyName.Name = "LbBudddyName";
            this.LbBudddyName.Size = new System.Drawing.Size(41, 15);
            this.LbBudddyName.TabIndex = 8;
            this.LbBudddyName.Text = "label1";
            this.LbBudddyName.SizeChanged += new System.EventHandler(this.LbBudddyNameSizeChanged);
            // 
            // LBText2
            // 
            this.LBText2.AutoSize = true;
            this.LBText2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.LBText2.ForeColor = System.Drawing.Color.FromArgb(195, 195, 195);
            this.LBText2.Location = new System.Drawing.Point(76, 75);
            this.LBText2.Name = "LBText2";
            this.LBText2.Size = new System.Drawing.Size(155, 15);
            this.LBText2.TabIndex = 9;
            // 
            // CbResources
            // 
            this.CbResources.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.CbResources.FormattingEnabled = true;
            this.CbResources.Location = new System.Drawing.Point(79, 99);
            this.CbResources.Name = "CbResources";
            this.CbResources.Size = new System.Drawing.Size(236, 21);
            this.CbResources.TabIndex = 10;
            this.CbResources.DropDownStyle = ComboBoxStyle.DropDownList;
            // 
            // ChoiceResources
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(327, 182);
            this.Controls.Add(this.CbResources);
            this.Controls.Add(this.LBText2);
            this.Controls.Add(this.LbBudddyName);
            this.Controls.Add(this.LbText);
            this.Controls.Add(this.PbIcon);
            this.Controls.Add(this.PnFotter);
            this.Controls.Add(this.titleBar1);
            this.Name = "ChoiceResources";
            this.Text = "XFormConnect";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.PnFotter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PbIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
