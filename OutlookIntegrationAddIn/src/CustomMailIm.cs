/*
 * Defines a mail form region whose manifest takes its state icons from resources embedded for this
 * class and its page image from the shared project resources. The manifest also keeps the region
 * out of compose windows and the reading pane. InitializeComponent sets font-based scaling and
 * wires the showing and closed events to this class's handlers.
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
    internal partial class CustomMailIm : Microsoft.Office.Tools.Outlook.FormRegionBase
    {
        private System.ComponentModel.IContainer components;

        private void CustomMailIm_FormRegionShowing(object sender, System.EventArgs e)
        {
        }

        private void CustomMailIm_FormRegionClosed(object sender, System.EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // The non-short-circuit & evaluates both sides, which does no harm here because the
            // null test has no side effect. A null container is skipped.
            if (disposing & (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AutoScaleDimensions records a 6 by 13 design font. If the runtime font measures 7 by 15,
        /// the contents scale by 7/6 across and by 15/13 down.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CustomMailIm";
            this.FormRegionShowing += new System.EventHandler(this.CustomMailIm_FormRegionShowing);
            this.FormRegionClosed += new System.EventHandler(this.CustomMailIm_FormRegionClosed);
            this.ResumeLayout(false);
        }

        private static void InitializeManifest(Microsoft.Office.Tools.Outlook.FormRegionManifest manifest, Factory factory)
        {
            // Resources are looked up for this type, so every key below carries the CustomMailIm
            // prefix. A missing key makes GetObject return null, which leaves that icon unset.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomMailIm));
            manifest.FormRegionName = "CustomMailIm";
            manifest.FormRegionType = ((Microsoft.Office.Tools.Outlook.FormRegionType)(1));
            manifest.Icons.Default = ((System.Drawing.Icon)(resources.GetObject("CustomMailIm.Manifest.Icons.Default")));
            manifest.Icons.Encrypted = ((System.Drawing.Icon)(resources.GetObject("CustomMailIm.Manifest.Icons.Encrypted")));
            manifest.Icons.Forwarded = ((System.Drawing.Icon)(resources.GetObject("CustomMailIm.Manifest.Icons.Forwarded")));
            // Unlike the other icons, the page image comes from the shared project resources
            // rather than this class's resource set.
            manifest.Icons.Page = ((System.Drawing.Image)(Properties.Resources.ImHistory));
            manifest.Icons.Read = ((System.Drawing.Icon)(resources.GetObject("CustomMailIm.Manifest.Icons.Read")));
            manifest.Icons.Recurring = ((System.Drawing.Icon)(resources.GetObject("CustomMailIm.Manifest.Icons.Recurring")));
            manifest.Icons.Replied = ((System.Drawing.Icon)(resources.GetObject("CustomMailIm.Manifest.Icons.Replied")));
            manifest.Icons.Signed = ((System.Drawing.Icon)(resources.GetObject("CustomMailIm.Manifest.Icons.Signed")));
            manifest.Icons.Submitted = ((System.Drawing.Icon)(resources.GetObject("CustomMailIm.Manifest.Icons.Submitted")));
            manifest.Icons.Unread = ((System.Drawing.Icon)(resources.GetObject("CustomMailIm.Manifest.Icons.Unread")));
            manifest.Icons.Unsent = ((System.Drawing.Icon)(resources.GetObject("CustomMailIm.Manifest.Icons.Unsent")));
            manifest.Icons.Window = ((System.Drawing.Icon)(resources.GetObject("CustomMailIm.Manifest.Icons.Window")));
            manifest.ShowInspectorCompose = false;
            manifest.ShowReadingPane = false;
            manifest.Title = "CustomMailIm";
        }
    }
}
