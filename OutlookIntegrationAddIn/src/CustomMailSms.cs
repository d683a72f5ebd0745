/*
 * Defines a mail form region whose manifest draws its state icons from resources embedded for this
 * class and its page image from the shared project resources. The region is hidden in compose
 * windows and the reading pane. InitializeComponent configures font-based scaling and wires the
 * showing and closed events, and Dispose releases the components container, when present, before
 * the base class.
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
    internal partial class CustomMailSms : Microsoft.Office.Tools.Outlook.FormRegionBase
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// InitializeComponent attaches this to FormRegionShowing, so it runs before each display
        /// of the region.
        /// </summary>
        private void CustomMailSms_FormRegionShowing(object sender, System.EventArgs e)
        {
        }

        private void CustomMailSms_FormRegionClosed(object sender, System.EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // The non-short-circuit & evaluates both sides, which is harmless here. The container
            // is released only on an explicit dispose call.
            if (disposing & (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Properties are set while layout is suspended. ResumeLayout(false) then resumes without
        /// forcing an immediate layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CustomMailSms";
            this.FormRegionShowing += new System.EventHandler(this.CustomMailSms_FormRegionShowing);
            this.FormRegionClosed += new System.EventHandler(this.CustomMailSms_FormRegionClosed);
            this.ResumeLayout(false);
        }

        private static void InitializeManifest(Microsoft.Office.Tools.Outlook.FormRegionManifest manifest, Factory factory)
        {
            // The keys below are prefixed with CustomMailSms to match this type's resources. Any
            // key that is absent gives null, and that icon stays unset.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomMailSms));
            manifest.FormRegionName = "CustomMailSms";
            manifest.FormRegionType = ((Microsoft.Office.Tools.Outlook.FormRegionType)(1));
            manifest.Icons.Default = ((System.Drawing.Icon)(resources.GetObject("CustomMailSms.Manifest.Icons.Default")));
            manifest.Icons.Encrypted = ((System.Drawing.Icon)(resources.GetObject("CustomMailSms.Manifest.Icons.Encrypted")));
            manifest.Icons.Forwarded = ((System.Drawing.Icon)(resources.GetObject("CustomMailSms.Manifest.Icons.Forwarded")));
            // The page image is read from the shared project resources rather than from this
            // class's resource set.
            manifest.Icons.Page = ((System.Drawing.Image)(Properties.Resources.SmsHistory));
            manifest.Icons.Read = ((System.Drawing.Icon)(resources.GetObject("CustomMailSms.Manifest.Icons.Read")));
            manifest.Icons.Recurring = ((System.Drawing.Icon)(resources.GetObject("CustomMailSms.Manifest.Icons.Recurring")));
            manifest.Icons.Replied = ((System.Drawing.Icon)(resources.GetObject("CustomMailSms.Manifest.Icons.Replied")));
            manifest.Icons.Signed = ((System.Drawing.Icon)(resources.GetObject("CustomMailSms.Manifest.Icons.Signed")));
            manifest.Icons.Submitted = ((System.Drawing.Icon)(resources.GetObject("CustomMailSms.Manifest.Icons.Submitted")));
            manifest.Icons.Unread = ((System.Drawing.Icon)(resources.GetObject("CustomMailSms.Manifest.Icons.Unread")));
            manifest.Icons.Unsent = ((System.Drawing.Icon)(resources.GetObject("CustomMailSms.Manifest.Icons.Unsent")));
            manifest.Icons.Window = ((System.Drawing.Icon)(resources.GetObject("CustomMailSms.Manifest.Icons.Window")));
            manifest.ShowInspectorCompose = false;
            manifest.ShowReadingPane = false;
            manifest.Title = "CustomMailSms";
        }
    }
}
