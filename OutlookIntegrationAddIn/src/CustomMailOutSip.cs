/*
 * Defines a mail form region whose manifest takes its state icons from resources embedded for this
 * class and its page image from the shared project resources. The region is not shown in compose
 * windows or the reading pane. InitializeComponent sets font-based scaling and connects the
 * showing and closed events to this class's handlers, and Dispose releases the components
 * container ahead of the base.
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
    internal partial class CustomMailOutSip : Microsoft.Office.Tools.Outlook.FormRegionBase
    {
        private System.ComponentModel.IContainer components;

        private void CustomMailOutSip_FormRegionShowing(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// InitializeComponent attaches this to FormRegionClosed, which the base raises after the
        /// region has closed.
        /// </summary>
        private void CustomMailOutSip_FormRegionClosed(object sender, System.EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing & (this.components != null))
            {
                this.components.Dispose();
            }
            // Always runs, and only after the container has been handled, so the base class cleans
            // up last.
            base.Dispose(disposing);
        }

        /// <summary>
        /// The property changes are batched between SuspendLayout and ResumeLayout(false), which
        /// avoids a forced layout pass as each value is set.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CustomMailOutSip";
            this.FormRegionShowing += new System.EventHandler(this.CustomMailOutSip_FormRegionShowing);
            this.FormRegionClosed += new System.EventHandler(this.CustomMailOutSip_FormRegionClosed);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Static and free of instance state, it fills only the manifest it is given. The factory
        /// parameter goes unread.
        /// </summary>
        private static void InitializeManifest(Microsoft.Office.Tools.Outlook.FormRegionManifest manifest, Factory factory)
        {
            // Keys below resolve in this type's resource set. A key that does not match gives null
            // from GetObject, and that icon is left unset.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomMailOutSip));
            manifest.FormRegionName = "CustomMailOutSip";
            manifest.FormRegionType = ((Microsoft.Office.Tools.Outlook.FormRegionType)(1));
            manifest.Icons.Default = ((System.Drawing.Icon)(resources.GetObject("CustomMailOutSip.Manifest.Icons.Default")));
            manifest.Icons.Encrypted = ((System.Drawing.Icon)(resources.GetObject("CustomMailOutSip.Manifest.Icons.Encrypted")));
            manifest.Icons.Forwarded = ((System.Drawing.Icon)(resources.GetObject("CustomMailOutSip.Manifest.Icons.Forwarded")));
            manifest.Icons.Page = ((System.Drawing.Image)(Properties.Resources.sip_o));
            manifest.Icons.Read = ((System.Drawing.Icon)(resources.GetObject("CustomMailOutSip.Manifest.Icons.Read")));
            manifest.Icons.Recurring = ((System.Drawing.Icon)(resources.GetObject("CustomMailOutSip.Manifest.Icons.Recurring")));
            manifest.Icons.Replied = ((System.Drawing.Icon)(resources.GetObject("CustomMailOutSip.Manifest.Icons.Replied")));
            manifest.Icons.Signed = ((System.Drawing.Icon)(resources.GetObject("CustomMailOutSip.Manifest.Icons.Signed")));
            manifest.Icons.Submitted = ((System.Drawing.Icon)(resources.GetObject("CustomMailOutSip.Manifest.Icons.Submitted")));
            manifest.Icons.Unread = ((System.Drawing.Icon)(resources.GetObject("CustomMailOutSip.Manifest.Icons.Unread")));
            manifest.Icons.Unsent = ((System.Drawing.Icon)(resources.GetObject("CustomMailOutSip.Manifest.Icons.Unsent")));
            manifest.Icons.Window = ((System.Drawing.Icon)(resources.GetObject("CustomMailOutSip.Manifest.Icons.Window")));
            manifest.ShowInspectorCompose = false;
            manifest.ShowReadingPane = false;
            manifest.Title = "CustomMailOutSip";
        }
    }
}
