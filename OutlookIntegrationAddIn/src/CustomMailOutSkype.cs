/*
 * Defines a mail form region whose manifest gets its state icons from this class's embedded
 * resources and its page image from the shared project resources. The region is kept out of
 * compose windows and the reading pane. InitializeComponent sets font scaling and attaches the
 * showing and closed handlers, and Dispose frees the components container before the base class.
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
    internal partial class CustomMailOutSkype : Microsoft.Office.Tools.Outlook.FormRegionBase
    {
        /// <summary>
        /// Released by Dispose only when it is non-null and disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private void CustomMailOutSkype_FormRegionShowing(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// InitializeComponent attaches this to FormRegionClosed, and it runs after the region
        /// closes.
        /// </summary>
        private void CustomMailOutSkype_FormRegionClosed(object sender, System.EventArgs e)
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
        /// AutoScaleDimensions stores a 6 by 13 design font. If the runtime font measures 7 by 13,
        /// the contents widen by 7/6 and keep their height.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CustomMailOutSkype";
            this.FormRegionShowing += new System.EventHandler(this.CustomMailOutSkype_FormRegionShowing);
            this.FormRegionClosed += new System.EventHandler(this.CustomMailOutSkype_FormRegionClosed);
            this.ResumeLayout(false);
        }

        private static void InitializeManifest(Microsoft.Office.Tools.Outlook.FormRegionManifest manifest, Factory factory)
        {
            // Each key below is looked up for this type. A missing key makes GetObject return
            // null, leaving that icon unset.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomMailOutSkype));
            manifest.FormRegionName = "CustomMailOutSkype";
            manifest.FormRegionType = ((Microsoft.Office.Tools.Outlook.FormRegionType)(1));
            manifest.Icons.Default = ((System.Drawing.Icon)(resources.GetObject("CustomMailOutSkype.Manifest.Icons.Default")));
            manifest.Icons.Encrypted = ((System.Drawing.Icon)(resources.GetObject("CustomMailOutSkype.Manifest.Icons.Encrypted")));
            manifest.Icons.Forwarded = ((System.Drawing.Icon)(resources.GetObject("CustomMailOutSkype.Manifest.Icons.Forwarded")));
            // Only the page image comes from the shared project resources.
            manifest.Icons.Page = ((System.Drawing.Image)(Properties.Resources.skype_o));
            manifest.Icons.Read = ((System.Drawing.Icon)(resources.GetObject("CustomMailOutSkype.Manifest.Icons.Read")));
            manifest.Icons.Recurring = ((System.Drawing.Icon)(resources.GetObject("CustomMailOutSkype.Manifest.Icons.Recurring")));
            manifest.Icons.Replied = ((System.Drawing.Icon)(resources.GetObject("CustomMailOutSkype.Manifest.Icons.Replied")));
            manifest.Icons.Signed = ((System.Drawing.Icon)(resources.GetObject("CustomMailOutSkype.Manifest.Icons.Signed")));
            manifest.Icons.Submitted = ((System.Drawing.Icon)(resources.GetObject("CustomMailOutSkype.Manifest.Icons.Submitted")));
            manifest.Icons.Unread = ((System.Drawing.Icon)(resources.GetObject("CustomMailOutSkype.Manifest.Icons.Unread")));
            manifest.Icons.Unsent = ((System.Drawing.Icon)(resources.GetObject("CustomMailOutSkype.Manifest.Icons.Unsent")));
            manifest.Icons.Window = ((System.Drawing.Icon)(resources.GetObject("CustomMailOutSkype.Manifest.Icons.Window")));
            // This and the next line hide the region in compose windows and in the reading pane.
            manifest.ShowInspectorCompose = false;
            manifest.ShowReadingPane = false;
            manifest.Title = "CustomMailOutSkype";
        }
    }
}
