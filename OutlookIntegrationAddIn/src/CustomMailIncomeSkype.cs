/*
 * Defines a mail form region whose manifest pulls its state icons from this class's embedded
 * resources and its page image from the shared project resources. The region stays hidden in
 * compose windows and in the reading pane. InitializeComponent sets font-based scaling and hooks
 * the showing and closed events to this class's handlers, and Dispose releases the components
 * container first.
 */
namespace OutlookIntegrationAddIn
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Microsoft.Office.Tools.Outlook;
    using Factory = Microsoft.Office.Tools.Outlook.Factory;

    [System.ComponentModel.ToolboxItem(false)]
    internal partial class CustomMailIncomeSkype : Microsoft.Office.Tools.Outlook.FormRegionBase
    {
        /// <summary>
        /// Holds designer components. Dispose releases it only when it is non-null and only when
        /// disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// InitializeComponent attaches this to FormRegionShowing, which the base raises before the
        /// region is displayed.
        /// </summary>
        private void CustomMailIncomeSkype_FormRegionShowing(object sender, System.EventArgs e)
        {
        }

        private void CustomMailIncomeSkype_FormRegionClosed(object sender, System.EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing & (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AutoScaleDimensions records a 6 by 13 design font. With a runtime font of 9 by 13, the
        /// contents widen by 9/6 and keep their height.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CustomMailIncomeSkype";
            this.FormRegionShowing += new System.EventHandler(this.CustomMailIncomeSkype_FormRegionShowing);
            this.FormRegionClosed += new System.EventHandler(this.CustomMailIncomeSkype_FormRegionClosed);
            this.ResumeLayout(false);
        }

        private static void InitializeManifest(Microsoft.Office.Tools.Outlook.FormRegionManifest manifest, Factory factory)
        {
            // GetObject looks up each key below in this type's resources. It returns null for an
            // absent key, and the cast then leaves that icon null.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomMailIncomeSkype));
            manifest.FormRegionName = "CustomMailIncomeSkype";
            manifest.FormRegionType = ((Microsoft.Office.Tools.Outlook.FormRegionType)(1));
            manifest.Icons.Default = ((System.Drawing.Icon)(resources.GetObject("CustomMailIncomeSkype.Manifest.Icons.Default")));
            manifest.Icons.Encrypted = ((System.Drawing.Icon)(resources.GetObject("CustomMailIncomeSkype.Manifest.Icons.Encrypted")));
            manifest.Icons.Forwarded = ((System.Drawing.Icon)(resources.GetObject("CustomMailIncomeSkype.Manifest.Icons.Forwarded")));
            // The page image is the only icon read from the shared project resources.
            manifest.Icons.Page = ((System.Drawing.Image)(Properties.Resources.skype_rec));
            manifest.Icons.Read = ((System.Drawing.Icon)(resources.GetObject("CustomMailIncomeSkype.Manifest.Icons.Read")));
            manifest.Icons.Recurring = ((System.Drawing.Icon)(resources.GetObject("CustomMailIncomeSkype.Manifest.Icons.Recurring")));
            manifest.Icons.Replied = ((System.Drawing.Icon)(resources.GetObject("CustomMailIncomeSkype.Manifest.Icons.Replied")));
            manifest.Icons.Signed = ((System.Drawing.Icon)(resources.GetObject("CustomMailIncomeSkype.Manifest.Icons.Signed")));
            manifest.Icons.Submitted = ((System.Drawing.Icon)(resources.GetObject("CustomMailIncomeSkype.Manifest.Icons.Submitted")));
            manifest.Icons.Unread = ((System.Drawing.Icon)(resources.GetObject("CustomMailIncomeSkype.Manifest.Icons.Unread")));
            manifest.Icons.Unsent = ((System.Drawing.Icon)(resources.GetObject("CustomMailIncomeSkype.Manifest.Icons.Unsent")));
            manifest.Icons.Window = ((System.Drawing.Icon)(resources.GetObject("CustomMailIncomeSkype.Manifest.Icons.Window")));
            manifest.ShowInspectorCompose = false;
            manifest.ShowReadingPane = false;
            manifest.Title = "CustomMailIncomeSkype";
        }
    }
}
