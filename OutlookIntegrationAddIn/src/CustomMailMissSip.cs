/*
 * Defines a mail form region whose manifest reads its state icons from resources embedded for this
 * class and its page image from the shared project resources. It excludes the region from compose
 * windows and the reading pane. InitializeComponent sets scaling and wires the showing and closed
 * events, and Dispose releases the components container before calling the base class.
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
    internal partial class CustomMailMissSip : Microsoft.Office.Tools.Outlook.FormRegionBase
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// InitializeComponent attaches this to FormRegionShowing, so it runs each time the region
        /// is about to be shown.
        /// </summary>
        private void CustomMailMissSip_FormRegionShowing(object sender, System.EventArgs e)
        {
        }

        private void CustomMailMissSip_FormRegionClosed(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Follows the dispose pattern: managed components are released only when disposing is
        /// true, while base cleanup runs on every call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing & (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Changes are made between SuspendLayout and ResumeLayout(false), so the control lays out
        /// only once, later, rather than after each property.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CustomMailMissSip";
            this.FormRegionShowing += new System.EventHandler(this.CustomMailMissSip_FormRegionShowing);
            this.FormRegionClosed += new System.EventHandler(this.CustomMailMissSip_FormRegionClosed);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Static, so it needs no instance. It writes only to the manifest passed in and does not
        /// read the factory argument.
        /// </summary>
        private static void InitializeManifest(Microsoft.Office.Tools.Outlook.FormRegionManifest manifest, Factory factory)
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomMailMissSip));
            manifest.FormRegionName = "CustomMailMissSip";
            manifest.FormRegionType = ((Microsoft.Office.Tools.Outlook.FormRegionType)(1));
            manifest.Icons.Default = ((System.Drawing.Icon)(resources.GetObject("CustomMailMissSip.Manifest.Icons.Default")));
            manifest.Icons.Encrypted = ((System.Drawing.Icon)(resources.GetObject("CustomMailMissSip.Manifest.Icons.Encrypted")));
            manifest.Icons.Forwarded = ((System.Drawing.Icon)(resources.GetObject("CustomMailMissSip.Manifest.Icons.Forwarded")));
            // The page image comes from the shared project resources, while the other icons use
            // keys prefixed with CustomMailMissSip in this type's own resources.
            manifest.Icons.Page = ((System.Drawing.Image)(Properties.Resources.sip_mis));
            manifest.Icons.Read = ((System.Drawing.Icon)(resources.GetObject("CustomMailMissSip.Manifest.Icons.Read")));
            manifest.Icons.Recurring = ((System.Drawing.Icon)(resources.GetObject("CustomMailMissSip.Manifest.Icons.Recurring")));
            manifest.Icons.Replied = ((System.Drawing.Icon)(resources.GetObject("CustomMailMissSip.Manifest.Icons.Replied")));
            manifest.Icons.Signed = ((System.Drawing.Icon)(resources.GetObject("CustomMailMissSip.Manifest.Icons.Signed")));
            manifest.Icons.Submitted = ((System.Drawing.Icon)(resources.GetObject("CustomMailMissSip.Manifest.Icons.Submitted")));
            manifest.Icons.Unread = ((System.Drawing.Icon)(resources.GetObject("CustomMailMissSip.Manifest.Icons.Unread")));
            manifest.Icons.Unsent = ((System.Drawing.Icon)(resources.GetObject("CustomMailMissSip.Manifest.Icons.Unsent")));
            manifest.Icons.Window = ((System.Drawing.Icon)(resources.GetObject("CustomMailMissSip.Manifest.Icons.Window")));
            manifest.ShowInspectorCompose = false;
            manifest.ShowReadingPane = false;
            manifest.Title = "CustomMailMissSip";
        }
    }
}
